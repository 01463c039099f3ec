/*
 * Builds the type "111" resource-quantity report in a DevExpress spreadsheet, driven by filter
 * labels, radio buttons and an increment combo on a Windows Forms window. Each filter label opens
 * a selector dialog and reads the choice back from the shared GVar.PTM.Sel.Item. btnGenerate_Click
 * packs the current control values into a ReportDef through xAddTempRepDef, stores the settings,
 * and has RepGens.xResourceQuantity fill the active worksheet between BeginUpdate and EndUpdate.
 * Saved definitions are listed under the Reports menu. Clicking one loads it into the controls and
 * regenerates at once, while the File menu updates or saves definitions in the project database or
 * mails a CSV export.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using CQBClasses;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System.IO;

namespace DaldaDex
{
    public class frmRep111ResQty : Form
    {
        /// <summary>
        /// These fields are static, so every open instance of this form shares them. mRepTypeID
        /// goes to save, update and the phase and resource selectors, while other calls pass the
        /// literal "111".
        /// </summary>
        private static string mRepTypeID = "111";
        /// <summary>
        /// "-" means no default is chosen yet. xPopReportMenu replaces it with the first listed
        /// report name, and Load passes it to the "CurReport" property lookup.
        /// </summary>
        private static string mDefaultReport = "-";
        /// <summary>
        /// The value "1" makes Load prefill the filters from gCur and generate at once. Because the
        /// field is static, the parameterless constructor keeps whatever the last flagged instance
        /// set.
        /// </summary>
        private static string mFlag = "";
        private static string mRepID;

        public frmRep111ResQty(string xFlag)
        {
            InitializeComponent();
            mFlag = xFlag;
        }

        private void mnuFileRepDef_Click(object sender, EventArgs e)
        {
            // The definition dialog is modal, so the Reports menu is rebuilt only after it closes
            // and then shows any added or changed definitions.
            new frmRepDefine().ShowDialog();
            this.xPopReportMenu();
        }

        /// <summary>
        /// Greys the whole Reports menu and highlights only the given item in white.
        /// </summary>
        private void mnuSetColor(ToolStripMenuItem xMnu)
        {
            this.mnuResQ.BackColor = System.Drawing.Color.LightGray;
            xMnu.BackColor = System.Drawing.Color.White;
        }

        private void mnuMyRpt_Click(object sender, EventArgs e)
        {
            // sender is the clicked Reports menu item, whose ToString gives its text, the saved
            // report name used to look up the ID.
            mRepID = ReportDefs.xGetIDFromName(sender.ToString(), "111");
            // The new ComboBox and RadioButtons only fill argument slots for controls this form
            // does not show, so anything written to them is thrown away.
            RepGens.xPopInRev(mRepID,this.lblRptName,
                    this.lblPhase, this.lblWF, this.lblItem, this.lblRes, 
                    this.rbtStructure, new ComboBox(), this.rbtRoad, this.chkClubWFs,
                    this.rbtCh, this.rbtTime, new RadioButton(), new RadioButton(), new RadioButton(), 
                    this.cmbInc);
            // Regenerates straight away, then records the name as "CurReport" so it is passed to
            // the lookup on the next Load.
            this.btnGenerate_Click(sender, e);
            CurrPropertys.xSetPropertyValueByName("CurReport", sender.ToString(), false, 0);
        }

        private void mnuFileMail_Click(object sender, EventArgs e)
        {
            try
            {
                // A fixed file name means each export replaces the previous one, which is deleted
                // first.
                string xFName = GVar.Path.Report + "ResQty.csv";
                new MyPage();
                if (File.Exists(xFName))
                    File.Delete(xFName);

                new MyPage().xWriteToCSV(this.SPSH.Document, xFName, false);
                // The modal mail dialog gets the file path and the "CSV" type and is disposed once
                // it closes.
                frmEmails frm = new frmEmails(xFName, "CSV");
                frm.ShowDialog();
                frm.Dispose();

            }
            catch { }
        }

        private void mnuFileUpDateCurRepDef_Click(object sender, EventArgs e)
        {
            // The connection is created outside the try so the finally can close it, and an early
            // return still reaches the finally and restores the cursor.
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {

                ReportDef xRepDef = new ReportDef();
                if (!this.xAddTempRepDef(out xRepDef))
                    return;
                // The definition keeps the name currently shown in lblRptName, the report that was
                // last loaded.
                xRepDef.xName = this.lblRptName.Text;
                xConn.Open();

                ReportDefs.xUpDate(xConn, mRepTypeID, xRepDef);

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                xConn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }

        }

        private void mnuFileSave_Click(object sender, EventArgs e)
        {
            SqlConnection xConn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                // The input box is modal, and the entered name is read from GVar.Misc.InputName
                // after it closes. An empty string stops the save with a message.
                frmKXInputBox frm = new frmKXInputBox();
                frm.ShowDialog();
                frm.Dispose();
                string xName = GVar.Misc.InputName;
                if (xName == "")
                {
                    MessageBox.Show("Invalid Report Name");
                    return;
                }
                ReportDef xRepDef = new ReportDef();
                if (!this.xAddTempRepDef(out xRepDef))
                    return;
                xRepDef.xName = xName;
                xConn.Open();
                ReportDefs.xSave(xConn, mRepTypeID, xRepDef);
                // The menu is rebuilt so the newly saved definition appears under Reports.
                this.xPopReportMenu();
                
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                xConn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }

        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        public frmRep111ResQty()
        {
            InitializeComponent();
        }

        private void frmRepGenResQty111_Load(object sender, EventArgs e)
        {
            try
            {
                // Caption is project caption, version and project name joined by colons.
                this.Text = GVar.PTM.Prj.Caption + ":" + GVar.Version + ":" + GVar.PTM.Prj.Name;
                this.xPopReportMenu();
                PTMFunctions.xPopDateRange(this.lblDateRange);
                mDefaultReport = CurrPropertys.xGetPropertyValueByName("CurReport", mDefaultReport);
                this.WindowState = FormWindowState.Maximized;
                // In flagged mode the work front, item and resource labels get the names of the
                // gCur IDs, Chainage is checked, the second increment entry is picked, and the
                // report is generated before GetSettings runs.
                if (mFlag == "1")
                {
                    this.lblWF.Text = WorkFronts.xGetNameFromID(gCur.WFID9);
                    this.lblItem.Text = Resources.xGetNameFromID(gCur.ItemID9);
                    this.lblRes.Text = Resources.xGetNameFromID(gCur.ResID);
                    this.rbtCh.Checked = true;
                    this.cmbInc.SelectedIndex = 1;
                    PTMFunctions.xPopDateRange(this.lblDateRange);
                    this.btnGenerate_Click(new object(), new EventArgs());
                }
                // This is called after the flagged branch, so it runs after any immediate
                // generation.
                RepGens.GetSettings("111", this.lblRptName, this.lblPhase, this.lblWF, this.lblItem,this.lblRes,
                    this.lblDateRange, this.chkClubWFs, this.rbtStructure, this.rbtRoad,
                    new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), this.rbtCh, this.rbtTime,
                    this.cmbInc);
                this.LoadBarManager();
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Attaches the spreadsheet status bar to this form, and any failure is shown as a message.
        /// </summary>
        private void LoadBarManager()
        {
            try
            {
                this.SPSH.CreateStatusBarManager((DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems)1023).Form = this;

            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }
        /// <summary>
        /// Rebuilds the Reports menu from the type "111" definition list, wiring each item to
        /// mnuMyRpt_Click. The first name becomes the default only while mDefaultReport is still
        /// "-".
        /// </summary>
        private void xPopReportMenu()
        {
            this.mnuResQ.DropDownItems.Clear();
            List<ReportDef> Lst = ReportDefs.xGetList3();
            List<ReportDef> Lst111 = ReportDefs.xGetList6("111");
            for (int i = 0; i < Lst111.Count; i++)
            {
                ToolStripMenuItem Mnu = new ToolStripMenuItem();
                Mnu.Text = Lst111[i].xName;
                Mnu.Click += new EventHandler(mnuMyRpt_Click);
                this.mnuResQ.DropDownItems.Add(Mnu);
                if (mDefaultReport == "-")
                {
                    mDefaultReport = Mnu.Text;
                }
            }
            this.Refresh();
        }

        private void lblPhase_Click(object sender, EventArgs e)
        {
            new frmRepLstPhase(mRepTypeID, this.lblPhase.Text).ShowDialog();
            // When the shared selection holds "-9999" after the dialog, the label keeps its old
            // text.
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
            try
            {
                // This handler also runs from btnGenerate_Click with lblRes preset to "SS:Temp",
                // so the temporary resource subset can be reviewed there.
                new frmRepLstRes(mRepTypeID, this.lblRes.Text).ShowDialog();
                if (GVar.PTM.Sel.Item == "-9999") return;
                this.lblRes.Text = GVar.PTM.Sel.Item;
            }
            catch { }
        }

        private void btnGenerate_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                ReportDef xRepDef = new ReportDef();

                // Item-Res expands the chosen item into resources. With "SS:Deck" the subset named
                // "Deck" supplies member IDs, while a plain name supplies one ID. For each ID,
                // every composition name adds its direct resources to lst.
                if (this.ChkItemRes.Checked)
                {
                    string xItem = this.lblItem.Text;

                    List<string> lstItemID = new List<string>();
                    if (xItem.Substring(0, 3) == "SS:")
                    {
                        string xSSID = "-";
                        // If the subset lookup fails, lstItemID stays empty, so the temporary
                        // subset gets no resources.
                        if (SSs.GetIDFromName("Item", xItem.Substring(3),  out xSSID))
                        {
                            lstItemID = SSs.xGetLstSSMemberID_BySSID(xSSID);
                        }
                    }
                    else lstItemID.Add(Resources.xGetIDFromName(xItem));

                    List<string> lst = new List<string>();
                    for (int i = 0; i < lstItemID.Count; i++)
                    {
                        List<string> lstComp = ResCompositions.xGetAllCompForItem(lstItemID[i]).Select(p => p.xPCompName).ToList();
                        for (int j = 0; j < lstComp.Count; j++)
                        {
                            lst.AddRange(ResCompositions.xGetLstCResDirect(lstItemID[i], lstComp[j]));
                        }
                    }

                    // Sel.Item is set before the selector opens, so a "-9999" result leaves lblRes
                    // at "SS:Temp".
                    GVar.PTM.Sel.Item = "SS:Temp";
                    this.lblRes.Text = GVar.PTM.Sel.Item;
                    SSs.xAddTempSubSet(lst, "Resource");
                    this.lblRes_Click(sender, e);
                    // Clearing the box means the next generate uses the resource filter as it
                    // stands and does not expand again.
                    ChkItemRes.Checked = false;
                }


                if (!xAddTempRepDef(out xRepDef))
                {
                    MessageBox.Show("InValid Report or No Report Selected.");
                    return;
                }
                if (xRepDef == null) return;
                // Only the first three characters of the definition ID are kept in gCur.Report.
                gCur.Report = xRepDef.xID.Substring(0, 3);
                RepGens.SaveSettings(xRepDef, this.lblRptName, this.lblPhase, this.lblWF, this.lblItem, this.lblRes, this.lblDateRange);
                // Suspends spreadsheet redraws while the worksheet is filled, and EndUpdate in the
                // finally resumes them.
                this.SPSH.BeginUpdate();
                RepGens.xResourceQuantity(xRepDef, this.SPSH.ActiveWorksheet);

            }
            catch { }
            finally
            {
                this.Cursor = System.Windows.Forms.Cursors.Default;
                this.SPSH.EndUpdate();
            }
        }

        /// <summary>
        /// Builds an unsaved ReportDef of type "111" from the current control values, adding the
        /// fixed arguments "-", false, "Q", "" and "". The save, update and generate paths all read
        /// the form through this method.
        /// </summary>
        private bool xAddTempRepDef(out ReportDef xRepDef)
        {
            
            string xName = this.lblRptName.Text;
            xRepDef = ReportDefs.xAddRptNameTemp("111", xName,
                    this.lblPhase.Text, this.lblWF.Text, this.lblItem.Text, this.lblRes.Text, "-", 
                    this.rbtCh.Checked, this.cmbInc.Text, this.rbtStructure.Checked, this.chkClubWFs.Checked, 
                    false, "Q","","");
            return true;
        }


        private void lblDateRange_Click(object sender, EventArgs e)
        {
            new FrmDateRange().ShowDialog();
            // GVar.Misc.Cancel set by the dialog leaves the label as it was; otherwise it is
            // redrawn from the shared range.
            if (GVar.Misc.Cancel) return;
            PTMFunctions.xPopDateRange(this.lblDateRange);
        }


        /// <summary>
        /// With Non-Linear checked, cmbInc shows only when Time is selected. With Linear checked,
        /// both cmbInc and the Chainage button are shown.
        /// </summary>
        private void RbtStructure_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.rbtStructure.Checked)
                {
                    if (this.rbtTime.Checked)
                        this.cmbInc.Visible = true;
                    else this.cmbInc.Visible = false;
                }
                else
                {
                    this.cmbInc.Visible = true;
                    this.rbtCh.Visible = true;
                }
            }
            catch (Exception) { }




        }

        /// <summary>
        /// Non-Linear with Chainage hides the increment combo. Otherwise the combo is filled with
        /// chainage steps and the third entry (index 2) is selected, so the list needs at least
        /// three entries.
        /// </summary>
        private void rbtCh_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtCh.Checked)
            {
                if (this.rbtStructure.Checked == true)
                {
                    this.cmbInc.Visible = false;
                    return;
                }
                this.cmbInc.Visible = true;
                PTMFunctions.PopCmbCH(this.cmbInc);
                this.cmbInc.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Time always shows the combo, refills it with time steps and selects the third entry.
        /// </summary>
        private void rbtTime_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtTime.Checked)
            {
                this.cmbInc.Visible = true;
                PTMFunctions.PopCmbTime(this.cmbInc);
                this.cmbInc.SelectedIndex = 2;
            }
        }

        /// <summary>
        /// Switching to Linear re-runs the handler for the current Chainage or Time choice so
        /// cmbInc is shown and refilled.
        /// </summary>
        private void rbtRoad_CheckedChanged(object sender, EventArgs e)
        {
            if (this.rbtRoad.Checked)
            {
                if (this.rbtCh.Checked)
                    this.rbtCh_CheckedChanged(sender, e);
                else this.rbtTime_CheckedChanged(sender, e);
            }
        }

        private void SPSH_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                // A "Save File" entry is added to every spreadsheet context menu each time it
                // opens.
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem spreadsheetMenuItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(this.SPSH_ClickHandler));
                e.Menu.Items.Add(spreadsheetMenuItem);
            }
            catch { }
        }
        public void SPSH_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                // The 14-digit stamp is to the second, so two saves within one second get the same
                // name.
                string xName = GVar.Path.DataFile + "Rep-ResourceQuantity-" +
                            DateTime.Now.ToString("yyyyMMddHHmmss")+".xls";
                this.SPSH.Document.SaveDocument(xName);
                // UseShellExecute opens the saved file with whatever program the system associates
                // with ".xls".
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xName) { UseShellExecute = true });
            }
            catch { }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Layout places the filter panel in the fixed top pane of the horizontal split at 108
        /// pixels, with the spreadsheet filling the lower pane. The menu strip holds File and the
        /// Reports menu that xPopReportMenu refills.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRep111ResQty));
            this.chkClubWFs = new System.Windows.Forms.CheckBox();
            this.lblRptName = new System.Windows.Forms.Label();
            this.lblRow = new System.Windows.Forms.Label();
            this.lblDateRange = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.cmbInc = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtCh = new System.Windows.Forms.RadioButton();
            this.rbtTime = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtStructure = new System.Windows.Forms.RadioButton();
            this.rbtRoad = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblItem1 = new System.Windows.Forms.Label();
            this.lblPhase = new System.Windows.Forms.Label();
            this.lblWF = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.lblRes = new System.Windows.Forms.Label();
            this.lblResCap = new System.Windows.Forms.Label();
            this.ChkItemRes = new System.Windows.Forms.CheckBox();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.SPSH = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.menuStripRpt = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileRepDef = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileUpDateCurRepDef = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileMail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResQ = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.menuStripRpt.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkClubWFs
            // 
            this.chkClubWFs.AutoSize = true;
            this.chkClubWFs.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.chkClubWFs.Location = new System.Drawing.Point(16, 67);
            this.chkClubWFs.Name = "chkClubWFs";
            this.chkClubWFs.Size = new System.Drawing.Size(77, 20);
            this.chkClubWFs.TabIndex = 99;
            this.chkClubWFs.Text = "Club WF";
            this.chkClubWFs.UseVisualStyleBackColor = true;
            // 
            // lblRptName
            // 
            this.lblRptName.BackColor = System.Drawing.Color.White;
            this.lblRptName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRptName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRptName.Location = new System.Drawing.Point(16, 29);
            this.lblRptName.Name = "lblRptName";
            this.lblRptName.Size = new System.Drawing.Size(167, 25);
            this.lblRptName.TabIndex = 84;
            this.lblRptName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblRow
            // 
            this.lblRow.AutoSize = true;
            this.lblRow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRow.Location = new System.Drawing.Point(192, 11);
            this.lblRow.Name = "lblRow";
            this.lblRow.Size = new System.Drawing.Size(56, 16);
            this.lblRow.TabIndex = 72;
            this.lblRow.Text = "Phase : ";
            this.lblRow.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblDateRange
            // 
            this.lblDateRange.BackColor = System.Drawing.Color.White;
            this.lblDateRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDateRange.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblDateRange.ForeColor = System.Drawing.Color.Black;
            this.lblDateRange.Location = new System.Drawing.Point(881, 29);
            this.lblDateRange.Name = "lblDateRange";
            this.lblDateRange.Size = new System.Drawing.Size(167, 22);
            this.lblDateRange.TabIndex = 89;
            this.lblDateRange.Text = "Item";
            this.lblDateRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDateRange.Click += new System.EventHandler(this.lblDateRange_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label11.Location = new System.Drawing.Point(884, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 16);
            this.label11.TabIndex = 88;
            this.label11.Text = "Date Range";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnGenerate.Location = new System.Drawing.Point(1054, 62);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(167, 25);
            this.btnGenerate.TabIndex = 86;
            this.btnGenerate.Text = "Gen. Report";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // cmbInc
            // 
            this.cmbInc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmbInc.FormattingEnabled = true;
            this.cmbInc.Location = new System.Drawing.Point(1054, 28);
            this.cmbInc.Name = "cmbInc";
            this.cmbInc.Size = new System.Drawing.Size(167, 23);
            this.cmbInc.TabIndex = 85;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.chkClubWFs);
            this.panel1.Controls.Add(this.lblRptName);
            this.panel1.Controls.Add(this.lblRow);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblDateRange);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.lblItem1);
            this.panel1.Controls.Add(this.lblPhase);
            this.panel1.Controls.Add(this.btnGenerate);
            this.panel1.Controls.Add(this.lblWF);
            this.panel1.Controls.Add(this.cmbInc);
            this.panel1.Controls.Add(this.lblItem);
            this.panel1.Controls.Add(this.lblRes);
            this.panel1.Controls.Add(this.lblResCap);
            this.panel1.Controls.Add(this.ChkItemRes);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1288, 106);
            this.panel1.TabIndex = 94;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtCh);
            this.groupBox2.Controls.Add(this.rbtTime);
            this.groupBox2.Location = new System.Drawing.Point(881, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(167, 33);
            this.groupBox2.TabIndex = 109;
            this.groupBox2.TabStop = false;
            // 
            // rbtCh
            // 
            this.rbtCh.AutoSize = true;
            this.rbtCh.Location = new System.Drawing.Point(15, 10);
            this.rbtCh.Name = "rbtCh";
            this.rbtCh.Size = new System.Drawing.Size(70, 17);
            this.rbtCh.TabIndex = 102;
            this.rbtCh.Text = "Chainage";
            this.rbtCh.UseVisualStyleBackColor = true;
            this.rbtCh.CheckedChanged += new System.EventHandler(this.rbtCh_CheckedChanged);
            // 
            // rbtTime
            // 
            this.rbtTime.AutoSize = true;
            this.rbtTime.Location = new System.Drawing.Point(97, 10);
            this.rbtTime.Name = "rbtTime";
            this.rbtTime.Size = new System.Drawing.Size(48, 17);
            this.rbtTime.TabIndex = 103;
            this.rbtTime.Text = "Time";
            this.rbtTime.UseVisualStyleBackColor = true;
            this.rbtTime.CheckedChanged += new System.EventHandler(this.rbtTime_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtStructure);
            this.groupBox1.Controls.Add(this.rbtRoad);
            this.groupBox1.Location = new System.Drawing.Point(708, 57);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(167, 33);
            this.groupBox1.TabIndex = 106;
            this.groupBox1.TabStop = false;
            // 
            // rbtStructure
            // 
            this.rbtStructure.AutoSize = true;
            this.rbtStructure.Location = new System.Drawing.Point(73, 11);
            this.rbtStructure.Name = "rbtStructure";
            this.rbtStructure.Size = new System.Drawing.Size(77, 17);
            this.rbtStructure.TabIndex = 104;
            this.rbtStructure.TabStop = true;
            this.rbtStructure.Text = "Non-Linear";
            this.rbtStructure.UseVisualStyleBackColor = true;
            this.rbtStructure.CheckedChanged += new System.EventHandler(this.RbtStructure_CheckedChanged);
            // 
            // rbtRoad
            // 
            this.rbtRoad.AutoSize = true;
            this.rbtRoad.Location = new System.Drawing.Point(11, 11);
            this.rbtRoad.Name = "rbtRoad";
            this.rbtRoad.Size = new System.Drawing.Size(54, 17);
            this.rbtRoad.TabIndex = 103;
            this.rbtRoad.TabStop = true;
            this.rbtRoad.Text = "Linear";
            this.rbtRoad.UseVisualStyleBackColor = true;
            this.rbtRoad.CheckedChanged += new System.EventHandler(this.rbtRoad_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(365, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 16);
            this.label2.TabIndex = 73;
            this.label2.Text = "Workfront : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.Location = new System.Drawing.Point(19, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 16);
            this.label5.TabIndex = 74;
            this.label5.Text = "Name";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblItem1
            // 
            this.lblItem1.AutoSize = true;
            this.lblItem1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblItem1.Location = new System.Drawing.Point(538, 11);
            this.lblItem1.Name = "lblItem1";
            this.lblItem1.Size = new System.Drawing.Size(44, 16);
            this.lblItem1.TabIndex = 76;
            this.lblItem1.Text = "Item : ";
            this.lblItem1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblPhase
            // 
            this.lblPhase.BackColor = System.Drawing.Color.White;
            this.lblPhase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPhase.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblPhase.ForeColor = System.Drawing.Color.Black;
            this.lblPhase.Location = new System.Drawing.Point(189, 29);
            this.lblPhase.Name = "lblPhase";
            this.lblPhase.Size = new System.Drawing.Size(167, 25);
            this.lblPhase.TabIndex = 77;
            this.lblPhase.Text = "Phase";
            this.lblPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPhase.Click += new System.EventHandler(this.lblPhase_Click);
            // 
            // lblWF
            // 
            this.lblWF.BackColor = System.Drawing.Color.White;
            this.lblWF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblWF.ForeColor = System.Drawing.Color.Black;
            this.lblWF.Location = new System.Drawing.Point(362, 29);
            this.lblWF.Name = "lblWF";
            this.lblWF.Size = new System.Drawing.Size(167, 25);
            this.lblWF.TabIndex = 78;
            this.lblWF.Text = "Work Front";
            this.lblWF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWF.Click += new System.EventHandler(this.lblWF_Click);
            // 
            // lblItem
            // 
            this.lblItem.BackColor = System.Drawing.Color.White;
            this.lblItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblItem.ForeColor = System.Drawing.Color.Black;
            this.lblItem.Location = new System.Drawing.Point(535, 29);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(167, 25);
            this.lblItem.TabIndex = 79;
            this.lblItem.Text = "Item";
            this.lblItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItem.Click += new System.EventHandler(this.lblItem_Click);
            // 
            // lblRes
            // 
            this.lblRes.BackColor = System.Drawing.Color.White;
            this.lblRes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblRes.Location = new System.Drawing.Point(708, 29);
            this.lblRes.Name = "lblRes";
            this.lblRes.Size = new System.Drawing.Size(167, 25);
            this.lblRes.TabIndex = 83;
            this.lblRes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRes.Click += new System.EventHandler(this.lblRes_Click);
            // 
            // lblResCap
            // 
            this.lblResCap.AutoSize = true;
            this.lblResCap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblResCap.Location = new System.Drawing.Point(711, 11);
            this.lblResCap.Name = "lblResCap";
            this.lblResCap.Size = new System.Drawing.Size(62, 16);
            this.lblResCap.TabIndex = 82;
            this.lblResCap.Text = "Resource";
            this.lblResCap.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // ChkItemRes
            // 
            this.ChkItemRes.AutoSize = true;
            this.ChkItemRes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.ChkItemRes.Location = new System.Drawing.Point(780, 10);
            this.ChkItemRes.Name = "ChkItemRes";
            this.ChkItemRes.Size = new System.Drawing.Size(78, 20);
            this.ChkItemRes.TabIndex = 112;
            this.ChkItemRes.Text = "Item-Res";
            this.ChkItemRes.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.SPSH);
            this.splitContainer1.Size = new System.Drawing.Size(1290, 578);
            this.splitContainer1.SplitterDistance = 108;
            this.splitContainer1.TabIndex = 97;
            // 
            // SPSH
            // 
            this.SPSH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSH.Location = new System.Drawing.Point(0, 0);
            this.SPSH.Name = "SPSH";
            this.SPSH.Size = new System.Drawing.Size(1288, 464);
            this.SPSH.TabIndex = 1;
            this.SPSH.Text = "spreadsheetControl1";
            this.SPSH.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSH_PopupMenuShowing);
            // 
            // menuStripRpt
            // 
            this.menuStripRpt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.menuStripRpt.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStripRpt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuResQ});
            this.menuStripRpt.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStripRpt.Location = new System.Drawing.Point(0, 0);
            this.menuStripRpt.Name = "menuStripRpt";
            this.menuStripRpt.ShowItemToolTips = true;
            this.menuStripRpt.Size = new System.Drawing.Size(1290, 24);
            this.menuStripRpt.TabIndex = 96;
            this.menuStripRpt.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileRepDef,
            this.mnuFileUpDateCurRepDef,
            this.mnuFileSave,
            this.toolStripSeparator2,
            this.mnuFileMail,
            this.toolStripSeparator1,
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(40, 20);
            this.mnuFile.Text = "File";
            this.mnuFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mnuFileRepDef
            // 
            this.mnuFileRepDef.Name = "mnuFileRepDef";
            this.mnuFileRepDef.Size = new System.Drawing.Size(186, 22);
            this.mnuFileRepDef.Text = "Define Report";
            this.mnuFileRepDef.Click += new System.EventHandler(this.mnuFileRepDef_Click);
            // 
            // mnuFileUpDateCurRepDef
            // 
            this.mnuFileUpDateCurRepDef.Name = "mnuFileUpDateCurRepDef";
            this.mnuFileUpDateCurRepDef.Size = new System.Drawing.Size(186, 22);
            this.mnuFileUpDateCurRepDef.Text = "UpDate Current Def";
            this.mnuFileUpDateCurRepDef.Click += new System.EventHandler(this.mnuFileUpDateCurRepDef_Click);
            // 
            // mnuFileSave
            // 
            this.mnuFileSave.Name = "mnuFileSave";
            this.mnuFileSave.Size = new System.Drawing.Size(186, 22);
            this.mnuFileSave.Text = "Save As New Def";
            this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(183, 6);
            // 
            // mnuFileMail
            // 
            this.mnuFileMail.Name = "mnuFileMail";
            this.mnuFileMail.Size = new System.Drawing.Size(186, 22);
            this.mnuFileMail.Text = "Mail";
            this.mnuFileMail.Click += new System.EventHandler(this.mnuFileMail_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(183, 6);
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.Size = new System.Drawing.Size(186, 22);
            this.mnuFileExit.Text = "Exit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuResQ
            // 
            this.mnuResQ.Name = "mnuResQ";
            this.mnuResQ.Size = new System.Drawing.Size(64, 20);
            this.mnuResQ.Text = "Reports";
            this.mnuResQ.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmRep111ResQty
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1290, 602);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStripRpt);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRep111ResQty";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Resource Quantity Report";
            this.Load += new System.EventHandler(this.frmRepGenResQty111_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.menuStripRpt.ResumeLayout(false);
            this.menuStripRpt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.CheckBox chkClubWFs;
        private System.Windows.Forms.Label lblRptName;
        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.Label lblDateRange;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.ComboBox cmbInc;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblItem1;
        private System.Windows.Forms.Label lblPhase;
        private System.Windows.Forms.Label lblWF;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.Label lblResCap;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.MenuStrip menuStripRpt;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileRepDef;
        private System.Windows.Forms.ToolStripMenuItem mnuFileUpDateCurRepDef;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuFileMail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.ToolStripMenuItem mnuResQ;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtStructure;
        private System.Windows.Forms.RadioButton rbtRoad;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtCh;
        private System.Windows.Forms.RadioButton rbtTime;
        private System.Windows.Forms.CheckBox ChkItemRes;
        /// <summary>
        /// Hosts the generated report, and its document is what the mail export and "Save File"
        /// write out.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSH;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSave;
    }
}
