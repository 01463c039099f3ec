/*
 * Runs an administration form whose tabs assign users to DPR phases and forms, to RT forms and to
 * other definitions, and replace processor keys. On load it downloads the definition caches over
 * one connection, fills the trees and reopens the tab last used, whose index is kept in the user's
 * registry settings. On the DPR phase tab, selecting a phase or form loads its stored assignments
 * into a checkable department, group and user tree. Saving deletes the stored rows for that node
 * and user type, uploads one row per checked user, reloads the cache and reruns the selection
 * handler. Switching tabs refreshes the tab being shown and records its index.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Diagnostics;
using System.IO;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using CQBClasses;


namespace DaldaDex
{
    public partial class frmMoApp : Form
    {
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// The selected index of these tabs is written under the "Processor" registry value on
        /// every change and read back in the load handler, so the form reopens on the last tab
        /// used.
        /// </summary>
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.OpenFileDialog mFileDialog;
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.TabPage tabAuthKeys;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.Button btnAssignKey;
        private System.Windows.Forms.SplitContainer splitContainer8;
        /// <summary>
        /// Three-level tree. Only checked nodes on the third level receive new keys in
        /// btnAssignKey_Click. Selecting any node below the top level fills SPSH with that node's
        /// group.
        /// </summary>
        private System.Windows.Forms.TreeView TVRndKeys;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSH;
        private System.Windows.Forms.TabPage tabPhases;
        private System.Windows.Forms.SplitContainer splitContainer12;
        private System.Windows.Forms.SplitContainer splitContainer9;
        /// <summary>
        /// The four DPR radio buttons pick the user type code used by PopMoAppAssignUsers and the
        /// save handler: data entry is "0", and the first, second and third approvals are "1", "2"
        /// and "3".
        /// </summary>
        private System.Windows.Forms.RadioButton rbtDPRFrmAssignApproval3;
        private System.Windows.Forms.Button btnDPRFrmAssignUnselectAll;
        private System.Windows.Forms.Button btnDPRFrmAssignSave;
        private System.Windows.Forms.RadioButton rbtDPRFrmAssignDataEntry;
        private System.Windows.Forms.RadioButton rbtDPRFrmAssignApproval2;
        private System.Windows.Forms.RadioButton rbtDPRFrmAssignApprove1;
        private System.Windows.Forms.Button btnDPRDelSingle;
        private System.Windows.Forms.SplitContainer splitContainer10;
        /// <summary>
        /// Top-level nodes are never acted on. The handlers below treat level-1 nodes as phases and
        /// level-2 nodes as forms, and approvals may only be saved on level 1.
        /// </summary>
        private System.Windows.Forms.TreeView TVDPRPhase;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.SplitContainer splitContainer11;
        /// <summary>
        /// Checkable tree of department, group and user nodes. Only third-level nodes carry the
        /// user ids that are compared with stored assignments and uploaded on save.
        /// </summary>
        private System.Windows.Forms.TreeView TVDPRUsers;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TreeView TVDPRUsersPhase;
        private System.Windows.Forms.TabPage tabMapTargetPhase;
        private System.Windows.Forms.SplitContainer splitContainer14;
        private System.Windows.Forms.TextBox txt3;
        private System.Windows.Forms.Label lbl3;
        private System.Windows.Forms.Button btneExit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Label lbl2;
        private System.Windows.Forms.Button btnDeleteByUser;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Label lbl1;
        private System.Windows.Forms.SplitContainer splitContainer15;
        private System.Windows.Forms.TreeView TVUsers;
        private System.Windows.Forms.SplitContainer splitContainer16;
        private System.Windows.Forms.TreeView TVType;
        private System.Windows.Forms.TabPage tabSubmissions;
        private System.Windows.Forms.SplitContainer splitContainer17;
        private System.Windows.Forms.Button btnDPRSubByMonth;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.TextBox txtSubCount;
        private System.Windows.Forms.Button btnDPRSubByDay;
        private System.Windows.Forms.Button btnDPRShowDetails;
        private System.Windows.Forms.TextBox txtDPRSubDate;
        private System.Windows.Forms.MonthCalendar xDPRSubCal;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShSubmission;
        private System.Windows.Forms.TabPage tabRT;
        private System.Windows.Forms.SplitContainer splitContainer44;
        private System.Windows.Forms.Button btnRTDelUserForm;
        private System.Windows.Forms.Button btnRTFrmAssignUnselectAll;
        private System.Windows.Forms.Button btnRTFrmAssignSave;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer41;
        private System.Windows.Forms.TreeView TVRTUsers;
        private System.Windows.Forms.TreeView TVRTUserForms;
        private System.Windows.Forms.RadioButton rbtSubRT;
        private System.Windows.Forms.RadioButton rbtSubDPR;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TreeView TVDPRPhaseUsers;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.TreeView TVRTForms;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TreeView TVRTFormUsers;
        private System.Windows.Forms.Button btnRTDelByUser;
        private System.Windows.Forms.Button btnRTDelByForm;
        private System.Windows.Forms.Button btnDPRDelByUser;
        private System.Windows.Forms.Button btnDPRDelByPhase;
        private System.Windows.Forms.ComboBox cmbDPR;
        private System.Windows.Forms.ComboBox cmbTarget;
        private System.Windows.Forms.TabPage tabRDC;
        private System.Windows.Forms.TabPage tabSS;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.Button btnSSFrmAssignDelByUser;
        private System.Windows.Forms.Button btnSSFrmAssignDelByFrm;
        private System.Windows.Forms.Button btnSSFrmAssignDelUserForm;
        private System.Windows.Forms.Button btnSSFrmAssignUnSelAll;
        private System.Windows.Forms.Button btnSSFrmAssignSave;
        private System.Windows.Forms.SplitContainer splitContainer13;
        private System.Windows.Forms.SplitContainer splitContainer18;
        private System.Windows.Forms.TreeView TVSS;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TreeView TVSSFormUser;
        private System.Windows.Forms.SplitContainer splitContainer19;
        private System.Windows.Forms.SplitContainer splitContainer20;
        private System.Windows.Forms.TreeView TVSSUser;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TreeView TVSSUserFormSS;
        private System.Windows.Forms.TabPage tabDocs;
        private System.Windows.Forms.SplitContainer splitContainer26;
        private System.Windows.Forms.Button btnDocFrmAssignDelByUser;
        private System.Windows.Forms.Button btnDocFrmAssignDelByFrm;
        private System.Windows.Forms.Button btnDocFrmAssignDelUserForm;
        private System.Windows.Forms.Button btnDefUnSelectAll;
        private System.Windows.Forms.Button btnDocSave;
        private System.Windows.Forms.SplitContainer splitContainer27;
        private System.Windows.Forms.SplitContainer splitContainer28;
        private System.Windows.Forms.TreeView TVDocsFolders;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TreeView TVDocFormUser;
        private System.Windows.Forms.SplitContainer splitContainer29;
        private System.Windows.Forms.SplitContainer splitContainer30;
        private System.Windows.Forms.TreeView TVDocUsers;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TreeView TVDocUserFormSS;
        private System.Windows.Forms.SplitContainer splitContainer21;
        private System.Windows.Forms.Button btnRDCDelByUser;
        private System.Windows.Forms.Button btnRDCUnselectAll;
        private System.Windows.Forms.Button btnRDCSave;
        private System.Windows.Forms.Button btnRDCDelByForm;
        private System.Windows.Forms.Button btnRDCDelete;
        private System.Windows.Forms.SplitContainer splitContainer23;
        private System.Windows.Forms.SplitContainer splitContainer24;
        private System.Windows.Forms.TreeView TVRDCForms;
        private System.Windows.Forms.TreeView TVRDCFormUsers;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.SplitContainer splitContainer25;
        private System.Windows.Forms.SplitContainer splitContainer31;
        private System.Windows.Forms.TreeView TVRDCUsers;
        private System.Windows.Forms.TreeView TVRDCUserForms;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TabPage tabLabTest;
        private System.Windows.Forms.SplitContainer splitContainer22;
        private System.Windows.Forms.Button btnLabTestDelByUser;
        private System.Windows.Forms.Button btnLabTestUnselectAll;
        private System.Windows.Forms.Button btnLabTestSave;
        private System.Windows.Forms.Button btnLabTestDelByForm;
        private System.Windows.Forms.Button btnLabTestDelUseForm;
        private System.Windows.Forms.SplitContainer splitContainer32;
        private System.Windows.Forms.SplitContainer splitContainer33;
        private System.Windows.Forms.TreeView TVLabTestForm;
        private System.Windows.Forms.TreeView TVLabTestFormUsers;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.SplitContainer splitContainer34;
        private System.Windows.Forms.SplitContainer splitContainer35;
        private System.Windows.Forms.TreeView TVLabTestUser;
        private System.Windows.Forms.TreeView TVLabTestUserForms;
        private System.Windows.Forms.Label label12;

        /// <summary>
        /// Taken once when the form is constructed. The load handler writes it to the submission
        /// date box in dd.MM.yyyy form.
        /// </summary>
        DateTime mDate = System.DateTime.Now;
        public frmMoApp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The definition caches are downloaded before PopTV, because the trees are built from
        /// them. The first exception skips every step after it and its message is shown.
        /// </summary>
        private void frmMoApp_Load(object sender, EventArgs e)
        {
            // One connection serves every download below and is closed in the finally block
            // whether or not a step failed.
            SqlConnection xCSt = new SqlConnection(GVar.ConnString.CQPrj );
            try
            {
                this.xSetControls();
                xCSt.Open();
                SSs.DownLoad(xCSt);
                RTFormDef36s.DownLoad(xCSt);
                RTFormDef912s.DownLoad(xCSt);
                RDCDefs.DownLoad(xCSt);
                LabTestDefs.DownLoad(xCSt);
                MoApp_UserForms.DownLoad(xCSt);                 
                PhDEFormDefs.DownLoad(xCSt);
                Processors.xPopTV(TVRndKeys);
                // Both phase combo boxes are filled with the same arguments, so they start with
                // the same list.
                Phases.PopCmb(cmbTarget, "102", "0");
                Phases.PopCmb(cmbDPR, "102", "0");
                // The stored value is the tab index that TC_SelectedIndexChanged writes as text,
                // with "0" (the first tab) when none is stored. A value that does not parse or is
                // out of range throws, and the catch then skips PopTV and the remaining steps.
                // Assigning a different index raises SelectedIndexChanged, which refreshes that
                // tab before PopTV runs.
                short x1 = Convert.ToInt16(Application.UserAppDataRegistry.GetValue("Processor", "0"));
                TC.SelectedIndex = x1;
                PopTV();
                this.txtDPRSubDate.Text = mDate.ToString("dd.MM.yyyy");
                this.WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                xCSt.Close();
            }
        }
        private void xSetControls()
        {
        }       
        /// <summary>
        /// Owner drawing of tree nodes is handed to BCFunctions.TVDrawNode. Any exception it throws
        /// is swallowed, so painting of the rest of the tree goes on.
        /// </summary>
        void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {
            }
        }
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The wait cursor is reset in finally even if a refresh throws. Exceptions are
            // swallowed, and when one occurs the registry write below is skipped for that change.
            this.Cursor = Cursors.WaitCursor; 
            try
            {
                // Only the key, phase, target mapping and document tabs are refreshed here. The
                // RT, RDC and SS tabs keep the trees PopTV built.
                if (TC.SelectedTab == tabAuthKeys)
                {
                    Processors.xPopTV(TVRndKeys);
                }
                else if (TC.SelectedTab == tabPhases)
                {
                    // Opening the phases tab first fills in user names, mobile numbers and phase
                    // names that are still missing from the stored assignments.
                    this.UpDateUserFormNames();
                }
                else if (TC.SelectedTab == tabRT)
                {
                }
                else if (TC.SelectedTab == tabMapTargetPhase)
                {
                    PopTabTarget();
                }
               else  if (TC.SelectedTab == tabRDC)
                {
                }
               else if (TC.SelectedTab == tabSS)
               {
               }
               else if (TC.SelectedTab == tabDocs)
               {
                   PopTabDocs();
               }
                // Saved as text and read back with Convert.ToInt16 in the load handler.
                Application.UserAppDataRegistry.SetValue("Processor", TC.SelectedIndex.ToString());
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
        private void btnAssignKey_Click(object sender, EventArgs e)
        {
            SqlConnection xCSt = new SqlConnection(GVar.ConnString.CQPrj );
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The confirmation runs before the connection is opened, so a declined prompt
                // returns without touching the database. The finally block still closes the
                // never-opened connection, which SqlConnection allows.
                if (!this.ChkAndWarnForAssignRndKey())
                {
                    return;
                }
                xCSt.Open();
                // Check marks on the first and second levels are cleared as the tree is walked.
                // Only checked third-level nodes get a new key, with one xUpdateRndKey call per
                // node, keyed by the node name.
                foreach (TreeNode xPNote in TVRndKeys.Nodes)
                {
                    xPNote.Checked = false;
                    foreach (TreeNode xSel in xPNote.Nodes)
                    {
                        xSel.Checked = false;
                        foreach (TreeNode xNode in xSel.Nodes)
                        {
                            if (xNode.Checked)
                            {
                                Processors.xUpdateRndKey(xCSt, xNode.Name);
                            }
                        }
                    }
                }
                // The processor cache is downloaded again after the updates, and the selection
                // handler is rerun to rebuild the spreadsheet for the node still selected.
                Processors.DownLoad(xCSt);
                this.TVRndKeys_AfterSelect(sender, new TreeViewEventArgs(this.TVRndKeys.SelectedNode));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                xCSt.Close();
                this.Cursor = Cursors.Default;
            }
        }
   /// <summary>
   /// Returns true when no third-level node is checked, or when the user answers Yes for the first
   /// checked one found. No, or any exception, returns false. The first loop looks only at first-
   /// and second-level checks and shows its warning at most once per call, however many are
   /// checked.
   /// </summary>
   private bool ChkAndWarnForAssignRndKey()
        {
            try
            {

                bool isChkPSelected = false;
                foreach (TreeNode xPNote in TVRndKeys.Nodes)
                {
                    foreach (TreeNode xSel in xPNote.Nodes)
                    {
                        if (xPNote.Checked || xSel.Checked)
                        {
                            if (!isChkPSelected)
                            {
                                MessageBox.Show("You Cannot Select Root Node for Multiple Selection!");
                                isChkPSelected = true;
                            }
                        }
                    }
                }


                foreach (TreeNode xPNote in TVRndKeys.Nodes)
                {
                    foreach (TreeNode xSel in xPNote.Nodes)
                    {
                        foreach (TreeNode xNode in xSel.Nodes)
                        {
                            // The prompt appears once, for the first checked node in tree order,
                            // and that single answer decides for every checked node.
                            if (xNode.Checked)
                            {
                                if (MessageBox.Show("Selected Members will be Assigned New Keys, Are You Sure ? ", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                                {
                                    return true;
                                }
                                else
                                {
                                    return false;
                                }
                            }
                        }
                    }
                }

                return true;
            }

            catch
            {
                return false;
            }

        }
        
    private void btnEmpRemove_Click(object sender, EventArgs e)
        {
            SqlConnection xCSt = new SqlConnection(GVar.ConnString.CQPrj );
            this.Cursor = Cursors.WaitCursor;
            try
            {
            }
            catch
            {
            }
            finally
            {
                xCSt.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void TVRndKeys_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Any open cell edit is ended before the sheet content is replaced, so a pending
                // edit does not land in the new data.
                this.SPSH.CloseCellEditor( DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);
                // With no selection or a top-level node, the sheet keeps its current content.
                if (this.TVRndKeys.SelectedNode == null || this.TVRndKeys.SelectedNode.Level == 0)
                {
                    return;
                }
                // The first six characters of the node name are the group passed to xPopSpSh. A
                // name shorter than six characters throws, the exception is swallowed, and the
                // sheet is left as it was.
                string xGrp = this.TVRndKeys.SelectedNode.Name.Substring(0, 6);
                Processors.xPopSpSh (xGrp, this.SPSH.Document );

            }
            catch
            {
            }
        }
        /// <summary>
        /// Runs each time the spreadsheet builds a context menu, adding a "Save File" entry that
        /// calls SPSH_ClickHandler.
        /// </summary>
        private void SPSH_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem miItem = new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", new EventHandler(SPSH_ClickHandler));
                e.Menu.Items.Add(miItem);

            }
            catch
            {

            }
        }
        /// <summary>
        /// Backs up earlier files with the ProcessorRndKey_ prefix, then saves the sheet into
        /// GVar.Path.DataFile. The file name is stamped to the hundredth of a second (16 digits
        /// from yyyyMMddHHmmssff), then the file is opened. Any failure is ignored without a
        /// message.
        /// </summary>
        public void SPSH_ClickHandler(object sender, System.EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles(@"ProcessorRndKey_");
                string xPath = GVar.Path.DataFile + @"ProcessorRndKey_" + System.DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                this.SPSH.Document.SaveDocument(xPath);
                // UseShellExecute is set so the .xls path is opened through its file association
                // rather than started as a program; on current .NET it defaults to false.
                Process.Start(new ProcessStartInfo(xPath) { UseShellExecute = true });
            }
            catch
            {

            }
        }
        /// <summary>
        /// Selecting a phase or form lists its assigned users in TVDPRPhaseUsers and then marks
        /// them in TVDPRUsers for the chosen user type. Top-level nodes do nothing.
        /// </summary>
        private void TVDPRFrmAssign_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection xCSt1 = new SqlConnection(GVar.ConnString.CQPrj);        
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (this.TVDPRPhase .SelectedNode == null || this.TVDPRPhase .SelectedNode.Level == 0)
                {
                    return;
                }
                string xPhaseID = this.TVDPRPhase .SelectedNode.Name;
                MoApp_UserForms.PopDPRUsers(this.TVDPRPhaseUsers, xPhaseID);                
                this.PopMoAppAssignUsers();
            }
            catch
            {
            }
            finally
            {
                xCSt1.Close();
                xCSt1.Dispose();

                this.Cursor = Cursors.Default;
            }
        }
        private void PopMoAppAssignUsers()
        {
            SqlConnection xCSt = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The tree is collapsed first so that, at the end, only the branches containing an
                // assigned user are open. Department and group check boxes are cleared as well.
                this.TVDPRUsers.CollapseAll();
                this.TVDPRUsers.SelectedNode = null;
                // Returns after the collapse, so with no phase or form chosen the user tree stays
                // collapsed and keeps its previous check marks.
                if (this.TVDPRPhase.SelectedNode == null || this.TVDPRPhase.SelectedNode.Level < 1)
                {
                    return;
                }
                // Example: with Approval 2 checked, xType becomes "2", and only assignments of
                // kind "P" and type "2" for the selected node are downloaded.
                string xType = "0";
                if (this.rbtDPRFrmAssignApprove1.Checked)
                {
                    xType = "1";
                }
                else if (this.rbtDPRFrmAssignApproval2.Checked)
                {
                    xType = "2";
                }
                else if (this.rbtDPRFrmAssignApproval3.Checked)
                {
                    xType = "3";
                }
                xCSt.Open();
                string xFormId = this.TVDPRPhase.SelectedNode.Name;
                List< MoApp_UserForm> xLstMoUserForm = MoApp_UserForms.DownLoadByForm(xCSt, xFormId, "P", xType);
                foreach (TreeNode aDepCode in TVDPRUsers.Nodes)
                {
                    bool isPer = false;
                    aDepCode.Checked = false;
                    foreach (TreeNode xNode8 in aDepCode.Nodes)
                    {
                        bool isPer1 = false;
                        xNode8.Checked = false;
                        foreach (TreeNode xNode9 in xNode8.Nodes)
                        {
                            // User nodes are matched by node name against xUserId. A match ticks
                            // the user and flags its group and department so they are expanded
                            // afterwards; a non-match clears the user's check.
                            if (xLstMoUserForm.Exists(p => p.xUserId == xNode9.Name))
                            {
                                xNode9.Checked = true;
                                isPer = true;
                                isPer1 = true;
                            }
                            else
                            {
                                xNode9.Checked = false;
                            }
                        }
                        if (isPer1)
                        {
                            xNode8.Expand();
                        }
                    }
                    if (isPer)
                    {
                        aDepCode.Expand();
                    }
                }
            }
            catch (Exception ex )
            {
                MessageBox.Show(ex.Message );
            }
            finally
            {
                xCSt.Close();
                xCSt.Dispose();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Clears every check on all three levels of TVDPRUsers and collapses it. Stored
        /// assignments change only when the save button is used.
        /// </summary>
        private void btnDPRFrmAssignUnselectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode xNode1 in this.TVDPRUsers.Nodes)
                {
                    xNode1.Checked = false;
                    foreach (TreeNode xNode2 in xNode1.Nodes)
                    {
                        xNode2.Checked = false;
                        foreach (TreeNode xNode3 in xNode2.Nodes)
                        {
                            xNode3.Checked = false;
                        }
                    }
                }
                this.TVDPRUsers.CollapseAll();
            }
            catch
            {
            }
        }
        private void btnDPRFrmAssignSave_Click(object sender, EventArgs e)
        {
            SqlConnection xCSt = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (this.TVDPRPhase.SelectedNode == null || this.TVDPRPhase.SelectedNode.Level < 1)
                {
                    return;
                }
                xCSt.Open();
                // Every DPR row uses kind "P". The user type comes from the radio buttons in the
                // same way as in PopMoAppAssignUsers.
                string xType = "P";
                string zUserType = "0";
                if (this.rbtDPRFrmAssignApprove1.Checked)
                {
                    zUserType = "1";
                }
                else if (this.rbtDPRFrmAssignApproval2.Checked)
                {
                    zUserType = "2";
                }
                else if (this.rbtDPRFrmAssignApproval3.Checked)
                {
                    zUserType = "3";
                }
                string xPhaseID = this.TVDPRPhase.SelectedNode.Name;
                string xPhaseName = this.TVDPRPhase.SelectedNode.Text;
                // Level-2 nodes are forms. Approval types "1" to "3" are refused there, while data
                // entry ("0") can be saved on either level.
                if (zUserType != "0" && this.TVDPRPhase.SelectedNode.Level == 2)
                {
                    MessageBox.Show("Approvals Can Be Set Only To Phase, Not To Forms");
                    return;
                }
                // Existing rows for this node, kind and user type are deleted first, so the save
                // replaces the whole set. Saving with no user checked removes every assignment of
                // that type.
                MoApp_UserForms.DeleteByForm(xCSt, xPhaseID, xType, zUserType);
                foreach (TreeNode xNode1 in TVDPRUsers.Nodes)
                {                    
                    foreach (TreeNode xNode2 in xNode1.Nodes)
                    {
                        foreach (TreeNode xNode3 in xNode2.Nodes)
                        {
                            // A checked department or group counts as checking each user under it,
                            // so one row is uploaded per user node. A department or group with no
                            // user nodes uploads nothing.
                            if (xNode1.Checked || xNode2.Checked || xNode3.Checked)
                            {
                                // The user record is taken from the processor cache by the node
                                // name.
                                CQBClasses.Processor xProcessor = Processors.xGetByID(xNode3.Name);
                                    MoApp_UserForms.UpLoadSingle(xCSt, xProcessor, xType, xPhaseID, xPhaseName, zUserType);                           
                            }
                            
                        }
                    }
                }
                // The assignment cache is reloaded and the user's form list is cleared. Then the
                // phase selection handler is rerun to show the state just saved.
                MoApp_UserForms.DownLoad(xCSt);
                this.TVDPRUsersPhase.Nodes.Clear();
                TVDPRFrmAssign_AfterSelect(sender, new TreeViewEventArgs(this.TVDPRPhase.SelectedNode));

            }
            catch (Exception ex )
            {
                MessageBox.Show(ex.Message );
            }
            finally
            {
                xCSt.Close();
                xCSt.Dispose();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// CheckedChanged fires both for the button losing the check and for the one gaining it.
        /// Acting only on the checked one reloads the user tree once per switch.
        /// </summary>
        private void rbtDPRFrmAssignDataEntry_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (this.rbtDPRFrmAssignDataEntry.Checked)
                {
                    this.PopMoAppAssignUsers();
                }
            }
            catch
            {
            }
        }
        private void rbtDPRFrmAssignApprove1_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (this.rbtDPRFrmAssignApprove1.Checked)
                {
                    this.PopMoAppAssignUsers();
                }
            }
            catch
            {
            }
        }
        private void rbtDPRFrmAssignApproval2_CheckedChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (this.rbtDPRFrmAssignApproval2.Checked)
                {
                    this.PopMoAppAssignUsers();
                }
            }
            catch
            {
            }
        }
        private void UpDateUserFormNames()
        {
            SqlConnection xCSt = new SqlConnection(GVar.ConnString.CQPrj);
            SqlConnection xMB = new SqlConnection(GVar.ConnString.MB);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                xCSt.Open();
                // Selects the assignment rows that still lack a user name or mobile number. Null
                // columns come back as empty strings through ToString.
                SqlCommand scU = new SqlCommand("SELECT * FROM dbo.PTM_MoApp_UserForm WHERE xUserName IS NULL OR xUserMobNo IS NULL ", xCSt);
                scU.CommandType = CommandType.Text;
                // Names and mobile numbers are taken from this MyBookUsers list and matched by
                // user id.
                List<DrareRel.MBUser> xLstMBUser = MyBookUsers.xGetList6All();
                List<CQBClasses.MoApp_UserForm> xLstNull = new List<MoApp_UserForm>();
                // All rows are read into xLstNull, and the reader is closed before any UPDATE. An
                // open reader on a connection blocks further commands on it unless multiple active
                // result sets are enabled.
                using (SqlDataReader xReader = scU.ExecuteReader())
                {
                    while (xReader.Read())
                    {
                        CQBClasses.MoApp_UserForm xF = new MoApp_UserForm();
                        xF.xUserId = xReader["xUserId"].ToString().Trim();
                        xF.xFormId = xReader["xFormId"].ToString();
                        xF.xUserName = xReader["xUserName"].ToString().Trim();
                        xF.xUserMobNo = xReader["xUserMobNo"].ToString();
                        xF.xFormName = xReader["xFormName"].ToString();
                        xF.xType = xReader["xType"].ToString();
                        xLstNull.Add(xF);
                    }
                }
                for (int i = 0; i < xLstNull.Count; i++)
                {
                    // Rows whose user id is not in the list are left unchanged.
                    DrareRel.MBUser xMBUsr = xLstMBUser.Find(p => p.xID == xLstNull[i].xUserId);
                    if (xMBUsr != null)
                    {
                        // The update matches on user id alone, so it rewrites every row of that
                        // user, not just the row read. A user with several matching rows is
                        // written once per row with the same values.
                        using (SqlCommand scUser = new SqlCommand("UPDATE dbo.[PTM_MoApp_UserForm]  SET xUserName = @xUserName,xUserMobNo = @xUserMobNo,xLogInUserId = @xLogInUserId, xTimeStamp = @xTimeStamp WHERE xUserId = @xUserId ;", xCSt))
                        {
                            scUser.Parameters.AddWithValue("@xUserName", (object)xMBUsr.xName ?? DBNull.Value);
                            scUser.Parameters.AddWithValue("@xUserMobNo", (object)xMBUsr.xMobileNo1 ?? DBNull.Value);
                            scUser.Parameters.AddWithValue("@xLogInUserId", (object)CQBClasses.GVar.ConnString.UserID ?? DBNull.Value);
                            // Timestamps are stored as 14-digit yyyyMMddHHmmss text.
                            scUser.Parameters.AddWithValue("@xTimeStamp", System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                            scUser.Parameters.AddWithValue("@xUserId", (object)xMBUsr.xID ?? DBNull.Value);
                            scUser.ExecuteNonQuery();
                        }
                    }


                }
                for (int i = 0; i < xLstNull.Count; i++)
                {
                    // Only phase rows (kind "P") get a form name, taken from the Phases cache. It
                    // is written even if the row already had one, because the select filtered only
                    // on user name and mobile number.
                    if (xLstNull[i].xType == "P")
                    {
                        CQBClasses.Phase xPhs = new Phase();
                        // Rows whose phase id is not found in the cache are skipped.
                        if (Phases.xGetByID(xLstNull[i].xFormId, out xPhs))
                        {
                            using (SqlCommand scForm = new SqlCommand("UPDATE dbo.[PTM_MoApp_UserForm]  SET xFormName = @xFormName,xLogInUserId = @xLogInUserId, xTimeStamp = @xTimeStamp WHERE xType = 'P' AND xUserId = @xUserId AND xFormID = @xFormID ;", xCSt))
                            {
                                scForm.Parameters.AddWithValue("@xFormName", (object)xPhs.xName ?? DBNull.Value);
                                scForm.Parameters.AddWithValue("@xLogInUserId", (object)CQBClasses.GVar.ConnString.UserID ?? DBNull.Value);
                                scForm.Parameters.AddWithValue("@xTimeStamp", System.DateTime.Now.ToString("yyyyMMddHHmmss"));
                                scForm.Parameters.AddWithValue("@xUserId", (object)xLstNull[i].xUserId ?? DBNull.Value);
                                scForm.Parameters.AddWithValue("@xFormID", (object)xLstNull[i].xFormId ?? DBNull.Value);
                                scForm.ExecuteNonQuery();
                            }
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show(e.Message);
            }
            finally
            {
                xCSt.Close();
                xMB.Close();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Fills TVDPRUsersPhase with the kind "P" forms allocated to users in TVDPRUsers. A
        /// failure leaves the tree as it was and is not reported.
        /// </summary>
        private void TVDPRFrmAssignProcessors_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection xCSt = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {

                xCSt.Open();  
                MoApp_UserForms.PopDPRTVAllocatedForm(xCSt, this.TVDPRUsersPhase, TVDPRUsers, "P");
            }
            catch
            {
            }
            finally
            {
                xCSt.Close();
                xCSt.Dispose();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnRTFrmAssignSave_Click(object sender, EventArgs e)
        {
            SqlConnection xCSt = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Only level-2 nodes of TVRTForms, the form-style entries, can be saved against.
                // Any other selection shows a prompt and returns before the connection opens.
                if (this.TVRTForms .SelectedNode == null || this.TVRTForms .SelectedNode.Level != 2)
                {
                    MessageBox.Show("Select Form - Style");
                    return;
                }
                xCSt.Open();               
                MoApp_UserForms.Save (xCSt ,TVRTForms , TVRTUsers );
                // Every tree is rebuilt after saving, and then the form selection handler is rerun
                // for the node selected in TVRTForms to list its users.
                this.PopTV();
                this.TVRTFrmAssign_AfterSelect(sender, new TreeViewEventArgs(this.TVRTForms.SelectedNode));
            }
            catch (Exception ex )
            {
                MessageBox.Show(ex.Message );
            }
            finally
            {
                xCSt.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void TVRTFrmAssign_AfterSelect(object sender, TreeViewEventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Delegates to PopInRev9 with kind "R", passing the form tree, the checkable user
                // tree and the tree that lists the form's users. Errors are shown in a message
                // box.
                MoApp_UserForms.PopInRev9(TVRTForms, TVRTUsers, TVRTFormUsers, "R");
            }
            catch (Exception ex )
            {
                MessageBox.Show(ex.Message );
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// Applies the same three-level clearing as the DPR unselect button, this time to
        /// TVRTUsers, and collapses the tree.
        /// </summary>
        private void btnRTFrmAssignUnselectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode xPNote in TVRTUsers.Nodes)
                {
                    xPNote.Checked = false;
                    foreach (TreeNode xSel in xPNote.Nodes)
                    {
                        xSel.Checked = false;
                        foreach (TreeNode xNode in xSel.Nodes)
                        {                            
                            xNode.Checked = false;
                        }
                    }
                }
                TVRTUsers.CollapseAll();
            }
            catch
            {
            }
        }
        private void TV123_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Fills TVRTUserForms from the selection in TVRTUsers for kind "R". Errors are
                // shown in a message box.
                MoApp_UserForms.xPopTVUserForm(TVRTUsers, TVRTUserForms, "R");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }
        /// <summary>
        /// Rebuilds every tree that the tabs assign from. The first exception stops the trees after
        /// it from being filled and is not reported.
        /// </summary>
        private void PopTV()
        {
            try
            {
                // The checkable user trees on the DPR, RT, SS, RDC and lab test tabs are each
                // filled by Processors.xPopTV.
                Processors.xPopTV(TVDPRUsers);
                Processors.xPopTV(TVRTUsers);
                Processors.xPopTV(TVSSUser);
                Processors.xPopTV(TVRDCUsers);
                Processors.xPopTV(TVLabTestUser);
                // TVDPRPhase receives the phases first and then the phase form definitions. The
                // DPR handlers treat level-1 nodes as phases and level-2 nodes as forms.
                Phases.xPopTV_A(TVDPRPhase);
                PhDEFormDefs.xPopTV(TVDPRPhase);
               RTFormDef912s.xPopTVList9 (TVRTForms);
                 RDCDefs.xPopTVForms(this.TVRDCForms);
                 LabTestDefs.xPopTVForms(this.TVLabTestForm);
                SSs.xPopTV3ForMApp(TVSS);
            }
            catch
            {
            }
        }
    }
}
