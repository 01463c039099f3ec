/*
 * Lets the user keep named subsets of project entities on a tab control, where each tab pairs a
 * tree of subsets of one type with a tree of entities that can become members. On load the form
 * opens a connection, calls SSs.DownLoad and fills the Phase trees. Each later tab change refills
 * that tab's pair of trees by passing SSs.xPopTV a type string such as "Phase" or "Item". Every
 * database handler creates its own SqlConnection from GVar.ConnString.CQPrj, opens it just before
 * one SSs call, and closes it and resets the wait cursor in finally. Each tab passes the same type
 * string to every SSs call it makes.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Diagnostics;
using Microsoft.Data.SqlClient;
using CQBClasses;
namespace DaldaDex
{

    public partial class frmSSs : Form
    {
        /// <summary>
        /// Designer-held controls, repeated for most subset tabs: a name box with Add, Update,
        /// Delete and Exit buttons, a tree of candidate entities, and a subset tree with buttons to
        /// add, remove, move, read and write members.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Changing the selected tab raises TC_SelectedIndexChanged, which refills the trees of the
        /// tab just shown.
        /// </summary>
        private TabControl TC;
        private TabPage tabPhSS;
        private TabPage tabItemSS;
        private SplitContainer SCSS1;
        private TextBox txtPhName;
        private Label label3;
        private Button btnPhAdd;
        private Button btnPhDelete;
        private Button btnPhExit;
        private SplitContainer SCSS3;
        private TreeView TVPhSel;
        private Label label1;
        private SplitContainer SCSS4;
        private Button btnPhAddMem;
        private Button btnPhRead;
        private Button btnPhMoveUp;
        private Button btnPhWrite;
        private Button btnPhDelMem;
        private Button btnPhMoveDown;
        private TreeView TVPhSS;
        private Label lblSelItem;
        /// <summary>
        /// One file dialog is shared by the read handlers, and its start folder and filter are set
        /// again each time it is used.
        /// </summary>
        private OpenFileDialog mOpenFile;
        private SplitContainer splitContainer1;
        private TextBox txtItemName;
        private Label label14;
        private Button btnItemAdd;
        private Button btnItemDelete;
        private Button btnItemExit;
        private Button btnItemGrpSS;
        private SplitContainer splitContainer3;
        private TreeView TVItemSel;
        private Label lblItemList;
        private SplitContainer splitContainer4;
        private Button btnItemAddMem;
        private Button btnItemRead;
        private Button btnItemMoveUp;
        private Button btnItemWrite;
        private Button btnItemDelMem;
        private Button btnItemMoveDown;
        private TreeView TVItemSS;
        private Label label2;
        private TabPage tabResSS;
        private SplitContainer splitContainer5;
        private TextBox txtResName;
        private Label label4;
        private Button btnResAdd;
        private Button btnResDelete;
        private Button btnResSSExit;
        private SplitContainer splitContainer7;
        private TreeView TVResSel;
        private Label label27;
        private SplitContainer splitContainer8;
        private Button btnResSSAddMem;
        private Button btnResSSRead;
        private Button btnResSSMoveUpMem;
        private Button btnResSSWrite;
        private Button btnResSSDelMem;
        private Button btnResSSMoveDownMem;
        private TreeView TVResSS;
        private Label label29;
        private TabPage tabProcessorSS;
        private SplitContainer splitContainer9;
        private TextBox txtProcName;
        private Label label6;
        private Button btnProcExit;
        private Button btnProcAdd;
        private Button btnProcDelete;
        private SplitContainer splitContainer11;
        private TreeView TVProcSel;
        private Label label8;
        private SplitContainer splitContainer12;
        private Button btnProcSSAddMem;
        private Button btnProcSSMoveUpMem;
        private Button btnProcSSRead;
        private Button btnProcSSDelMem;
        private Button btnProcSSWrite;
        private Button btnProcSSMoveDownMem;
        private TreeView TVProcSS;
        private Label label20;
        private TabPage tabWFSS;
        private SplitContainer SCWFSS1;
        private TextBox txtWFLinName;
        private Label label9;
        private Button btnWFLinDelete;
        private Button btnWFLinAdd;
        private Button btnWFLinExit;
        private SplitContainer SCWFSS3;
        private TreeView TVWFLinSel;
        private Label label11;
        private SplitContainer SCWFSS4;
        private Button btnWFLinWrite;
        private Button btnWFLinAddMem;
        private Button btnWFLinRead;
        private Button btnWFLinMoveDown;
        private Button btnWFLinMoveUp;
        private Button btnWFLinDelMem;
        private TreeView TVWFLinSS;
        private Label label12;
        private TabPage tabBreakCHSS;
        private SplitContainer splitContainer13;
        private TextBox txtBCHSSName;
        private Label label16;
        private Button btnBCHSSDeleteSS;
        private Button btnBCHSSAdd;
        private Button btnBCHSSExit;
        private SplitContainer splitContainer15;
        private TreeView TVBCHSel;
        private Label label19;
        private SplitContainer splitContainer16;
        private Button btnBCHSSAddMem;
        private Button btnBCHSSRead;
        private Button btnBCHSSMoveUpMem;
        private Button btnBCHSSWrite;
        private Button btnBCHSSDelMem;
        private Button btnBCHSSMoveDownMem;
        private TreeView TVBCHSS;
        private Label label21;
        private TabPage tabRTDefSS;
        private SplitContainer splitContainer17;
        private TextBox txtRTDefSSName;
        private Label label22;
        private Button btnRTDefSSDelete;
        private Button btnRTDefSSExit;
        private Button btnRTDefSSAdd;
        private SplitContainer splitContainer19;
        private TreeView TVRTDefSel;
        private Label label24;
        private SplitContainer splitContainer20;
        private Button btnRTDefSSAddMem;
        private Button btnRTDefSSRead;
        private Button btnRTDefSSMoveUpMem;
        private Button btnRTDefSSWrite;
        private Button btnRTDefSSDelMem;
        private Button btnRTDefSSAddAll;
        private Button btnRTDefSSMoveDownMem;
        private TreeView TVRTDefSS;
        private Label label25;
        private TabPage tabSTRSS;
        private SplitContainer SCSTRSS1;
        private TextBox txtSTRName;
        private Label label38;
        private Button btnSTRExit;
        private Button btnSTRDelete;
        private Button btnSTRAdd;
        private SplitContainer SCSTRSS3;
        private TreeView TVStrSel;
        private Label label40;
        private SplitContainer SCSTRSS4;
        private Button btnSTRAddMember;
        private Button btnSTRMoveUp;
        private Button btnSTRMoveDown;
        private Button btnSTRRead;
        private Button btnSTRWrite;
        private Button btnSTRDeleteMember;
        private TreeView TVStrSS;
        private Label label41;
        private TabPage tabReadWrite;
        private SplitContainer splitContainer29;
        private ListBox lstReadWriteTypes;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCS;
        private SplitContainer splitContainer30;
        private Button btnReadWriteSaveFile;
        private Button btnReadWriteExit;
        private Button btnReadWriteOpenFile;
        private Button btnReadWriteSave;
        private Button btnResComp;
        private Button btnPhUpDate;
        private Button btnItemUpDate;
        private Button btnResUpDate;
        private Button btnProcUpDate;
        private Button btnWFLinUpdate;
        private Button btnSTRUpDate;
        private Button btnResGrpSS;
        private Button btnProcGrpSS;
        private Button btnDeleteGarbage;
        private TabPage tabSSofSS;
        private SplitContainer splitContainer2;
        private Button btnSSUpdate;
        private TextBox txtSSName;
        private Label label5;
        private Button btnSSAdd;
        private Button btnSSDelSS;
        private Button btnSSExit;
        private SplitContainer splitContainer6;
        private TreeView TVSSSel;
        private Label label7;
        private SplitContainer splitContainer10;
        private Button btnSSAddMember;
        private Button btnSSReadMember;
        private Button btnSSMoveUpMember;
        private Button btnSSWriteMember;
        private Button btnSSRemoveMember;
        private Button btnSSMoveDownMember;
        private TreeView TVSSSS;
        private Label label10;
        private TabPage tabWFItem;
        private SplitContainer splitContainer14;
        private Button btnWFItemUpdate;
        private TextBox txtWFItemName;
        private Label label13;
        private Button btnWFItemDeleteSS;
        private Button btnWFItemAdd;
        private Button btnWFItemExit;
        private SplitContainer splitContainer18;
        private TreeView TVWFItemSel;
        private Label label15;
        private SplitContainer splitContainer22;
        private Button btnWFItemWrite;
        private Button btnWFItemAddMem;
        private Button btnWFItemRead;
        private Button btnWFItemMoveDown;
        private Button btnWFItemMoveUp;
        private Button btnWFItemRemoveMem;
        private TreeView TVWFItemSS;
        private Label label17;

        /// <summary>
        /// Only builds the controls; connecting and loading wait for the Load event.
        /// </summary>
        public frmSSs()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Downloads subsets once, fills the Phase tab trees and the read/write type list, and then
        /// detaches the tabReadWrite, tabRTDefSS and tabBreakCHSS pages if they are present.
        /// </summary>
        private void frmSSs_Load(object sender, System.EventArgs e)
        {
            // The connection is created outside try so that finally can reach it, and calling
            // Close on a connection that never opened raises no error.
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                // The title carries the current project name; any exception from here on skips
                // every remaining step, including the download, and is discarded.
                this.Text = "Subsets ( " + GVar.PTM.Prj.Name + " ) ";
                Connn.Open();
                // DownLoad must run before the tree fills below. The xPopTV calls here and on tab
                // change are given no connection, and this is the only DownLoad call in this file.
                SSs.DownLoad(Connn);
                SSs.xPopTV(TVPhSS, "Phase");
                // The empty filter string fills the phase candidate tree; the same pair of calls
                // is repeated whenever the Phase tab is selected again.
                Phases.xPopTV(TVPhSel, "");

                int iValue = Convert.ToInt32(System.Windows.Forms.Application.UserAppDataRegistry.GetValue("SSTabIndex", 0).ToString());
                TC.TabIndex = iValue;
                SSs.PopList3(lstReadWriteTypes);

                // The Contains checks turn each removal into a no-op when the page is already
                // detached.
                if (TC.TabPages.Contains(tabReadWrite))
                {
                    TC.TabPages.Remove(tabReadWrite);
                }
                if ( TC.TabPages.Contains(tabRTDefSS))
                {
                    TC.TabPages.Remove(tabRTDefSS);
                }
                if ( TC.TabPages.Contains(tabBreakCHSS))
                {
                    TC.TabPages.Remove(tabBreakCHSS);
                }


            }
            catch
            {
            }
            finally
            {
                // Runs whether or not the steps above threw, so the connection is closed and the
                // normal cursor restored in either case.
                Connn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Refills the trees for the tab just shown, so it reflects edits made while another tab
        /// was active. Only the first matching branch runs. A tab with no branch, such as
        /// tabReadWrite, goes straight to the registry write, and every exception is discarded.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (TC.SelectedTab == tabPhSS)
                {
                    SSs.xPopTV(TVPhSS, "Phase");
                    Phases.xPopTV(TVPhSel, "");

                }
                else if (TC.SelectedTab == tabItemSS)
                {
                    SSs.xPopTV(TVItemSS, "Item");
                    Resources.Activity.xPopTV12(TVItemSel, true);
                }
                else if (TC.SelectedTab == tabResSS)
                {
                    SSs.xPopTV(TVResSS, "Resource");
                    Resources.RPopTV12(TVResSel, true);
                }
                else if (TC.SelectedTab == tabProcessorSS)
                {
                    SSs.xPopTV(TVProcSS, "Processor");
                    Processors.xPopTV(TVProcSel);
                }
                else if (TC.SelectedTab == tabWFSS)
                {
                    SSs.xPopTV(TVWFLinSS, "WF");
                    // WorkFronts takes the integer 0 here, while WFItems below takes the string
                    // "0"; each matches its own method's parameter type.
                    WorkFronts.xPopTV369(TVWFLinSel, 0);
                }
                else if (TC.SelectedTab == tabWFItem)
                {
                    SSs.xPopTV(TVWFItemSS, "WFItem");
                    WFItems.xPopTVWFItem(TVWFItemSel, "0");
                }
                else if (TC.SelectedTab == tabBreakCHSS)
                {
                    SSs.xPopTV(TVBCHSS, "BreakCH");
                    // The break candidate tree is keyed on gCur.WFID3, so it reflects whatever
                    // value gCur holds at the moment this tab is opened.
                    BreakCHs.xPopTV(gCur.WFID3, TVBCHSel);
                }
                else if (TC.SelectedTab == tabRTDefSS)
                {
                    SSs.xPopTV(TVRTDefSS, "RTForms");
                    RTFormDef36s.xPopTV(TVRTDefSel, false);
                }
                else if (TC.SelectedTab == tabSTRSS)
                {
                    SSs.xPopTV(TVStrSS, "Structure");
                    Structures.xPopTVSTTypeAndLoc(TVStrSel);
                }
                else if (TC.SelectedTab == tabSSofSS)
                {
                    SSs.xPopTV(TVSSSS, "SubSet");
                    // On the subset-of-subsets tab, the candidate tree is filled from SSs itself
                    // rather than from another entity class, and it pairs with subsets of type
                    // "SubSet".
                    SSs.xPopAllSS(TVSSSel, false);
                }
                Application.UserAppDataRegistry.SetValue("SSTabIndex", TC.TabIndex);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Hands owner drawing to BCFunctions.TVDrawNode; an exception thrown while drawing a node
        /// is discarded so painting carries on.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            { }
        }
        //PHASE SS 
        private void btnPhAddSS_Click(object sender, EventArgs e)
        {
            // Adds a Phase subset named from txtPhName. A blank name returns before Open, and
            // finally still closes the connection and resets the cursor.
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The trimmed text is written back into the box, so the name passed below matches
                // what is shown; for example "  Civil " becomes "Civil" in both places.
                txtPhName.Text = txtPhName.Text.Trim();
                if (txtPhName.Text.Trim() == "")
                {
                    return;
                }

                Connn.Open();
                // The subset tree is handed to xAddSSNameClick together with the name, and this
                // handler does not refill TVPhSS afterwards.
                SSs.xAddSSNameClick(Connn, TVPhSS, txtPhName.Text, "Phase");
            }
            catch
            {
            }
            finally
            {
                Connn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Renames through xUpDateSSNameClick. Unlike Add, the text is only checked after trimming
        /// and is passed as typed, so " Civil " passes the check and is sent with its spaces.
        /// </summary>
        private void btnPhUpDate_Click(object sender, EventArgs e)
        {
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (txtPhName.Text.Trim() == "")
                {
                    return;
                }

                Connn.Open();
                SSs.xUpDateSSNameClick(Connn, TVPhSS, txtPhName.Text, "Phase");
            }
            catch
            {
            }
            finally
            {
                Connn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Deletes through xDeleteSS with no confirmation in this handler and without refilling
        /// TVPhSS. The Item tab's delete handler, by contrast, checks the result and refills its
        /// tree.
        /// </summary>
        private void btnPhDeleteSS_Click(object sender, EventArgs e)
        {
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Connn.Open();
                SSs.xDeleteSS(Connn, TVPhSS, "Phase");
            }
            catch
            {
            }
            finally
            {
                Connn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Exit only closes the form, and any exception raised during closing is discarded.
        /// </summary>
        private void btnPhExitSS_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Passes the candidate tree first and the subset tree second to xAddPhaseMemberClick; the
        /// argument order tells the method which tree is which.
        /// </summary>
        private void btnPhAddMem_Click(object sender, EventArgs e)
        {
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                Connn.Open();
                SSs.xAddPhaseMemberClick(Connn, TVPhSel, TVPhSS);
            }
            catch
            {
            }
            finally
            {
                Connn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// The confirmation comes before Open, so declining never touches the database. The dialog
        /// offers only Yes and No, so every answer other than No goes on to the delete.
        /// </summary>
        private void btnPhDelMem_Click(object sender, EventArgs e)
        {
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (System.Windows.Forms.MessageBox.Show("Are you sure ? You want to delete", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {

                    return;
                }
                Connn.Open();
                SSs.xDeleteMember(Connn, TVPhSS, "Phase");
            }
            catch
            {

            }
            finally
            {
                Connn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// BeginUpdate stops TVPhSS repainting while xUpOrDown reorders it, and EndUpdate sits in
        /// finally so repainting resumes even when the move throws. True moves upward; the
        /// companion handler passes false.
        /// </summary>
        private void btnPhMoveUpMem_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                Conn.Open();
                this.TVPhSS.BeginUpdate();
                SSs.xUpOrDown(Conn, TVPhSS, true, "Phase");

            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
                this.TVPhSS.EndUpdate();
            }
        }

        /// <summary>
        /// Same as the upward move but passes false; here BeginUpdate runs before Open, so the tree
        /// is frozen before the connection attempt.
        /// </summary>
        private void btnPhMoveDownMem_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.TVPhSS.BeginUpdate();
                Conn.Open();
                SSs.xUpOrDown(Conn, TVPhSS, false, "Phase");

            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
                this.TVPhSS.EndUpdate();
            }
        }
        /// <summary>
        /// BackUpFiles runs with this type's prefix and must finish before the Phase export starts,
        /// so an exception in the backup skips the export. No connection is opened, and errors are
        /// discarded without a message.
        /// </summary>
        private void btnPhWriteSS_Click(object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles("281_Phase-SS-");
                SSs.WritetoFileByType("Phase", true);

            }
            catch
            {

            }
        }
        /// <summary>
        /// Imports Phase subsets from a CSV file after the user confirms, then refills TVPhSS.
        /// Unlike the other handlers, it shows any exception in a message box.
        /// </summary>
        private void btnPhReadSS_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                // The dialog starts in the project data folder and lists only CSV files;
                // cancelling returns before the wait cursor is set.
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;

                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string xSource = mOpenFile.FileName;
                this.Cursor = Cursors.WaitCursor;
                string mess = "All Subsets of Phase Will Be Deleted , Do You Wish To Delete";
                string value = "DeleteAllSSPhase";
                // The import goes on only when the string returned through the out parameter
                // equals GVar.PTM.Sel.Confirmation; any other value returns before the connection
                // opens.
                frmPTMSel_Confirmation frm = new frmPTMSel_Confirmation(mess, out value);
                frm.ShowDialog();
                frm.Dispose();
                if (value != CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    return;
                }
                Conn.Open();
                // A false result shows the error but does not stop the refill, so the tree
                // afterwards shows whatever state the attempt left behind.
                if (!SSs.xReadFileByType(Conn, xSource, "Phase"))
                    System.Windows.Forms.MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
                SSs.xPopTV(TVPhSS, "Phase");

            }
            catch (Exception ex)
            {
                System.Windows.Forms.MessageBox.Show(ex.Message, GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                // Also reached from the cancel and declined-confirmation exits; closing a
                // connection that never opened raises no error.
                Conn.Close();
                this.Cursor = Cursors.Default;
            }
        }
   
        /// <summary>
        /// Double-clicking the candidate tree does the same as the Add Member button, and the
        /// MouseEventArgs is passed on as plain EventArgs.
        /// </summary>
        private void TVPhAll_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                btnPhAddMem_Click(sender, e);
            }
            catch
            {
            }
        }
        /// <summary>
        /// On every selection, passes the subset tree, the candidate tree and the name box to
        /// xPopInRevSel, so picking a subset can update the other two controls that Add, Update and
        /// Add Member read from.
        /// </summary>
        private void TVPhSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SSs.xPopInRevSel(TVPhSS, TVPhSel, txtPhName);
            }
            catch
            {
            }
        }
        //ITEM SS 
        private void btnItemAddSS_Click(object sender, EventArgs e)
        {
            // Mirrors the Phase add with type "Item", except the name is not trimmed back into the
            // box, so leading or trailing spaces are passed on to xAddSSNameClick.
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (txtItemName.Text.Trim() == "")
                {
                    return;
                }

                Connn.Open();
                SSs.xAddSSNameClick(Connn, TVItemSS, txtItemName.Text, "Item");
            }
            catch
            {
            }
            finally
            {
                Connn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Renames an Item subset; as with the Phase rename, blankness is checked on the trimmed
        /// text while the text is passed as typed.
        /// </summary>
        private void btnItemUpDate_Click(object sender, EventArgs e)
        {
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (txtItemName.Text.Trim() == "")
                {
                    return;
                }

                Connn.Open();
                SSs.xUpDateSSNameClick(Connn, TVItemSS, txtItemName.Text, "Item");
            }
            catch
            {
            }
            finally
            {
                Connn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// The boolean result from xDeleteSS decides whether the tree is refilled: a false result
        /// returns at once and leaves TVItemSS as it was.
        /// </summary>
        private void btnItemDeleteSS_Click(object sender, EventArgs e)
        {
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {

                Connn.Open();
                if (!SSs.xDeleteSS(Connn, TVItemSS, "Item")) { return; }
                SSs.xPopTV(TVItemSS, "Item");
            }
            catch
            {
            }
            finally
            {
                Connn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Requires a node below the root: a null selection or a level-0 node returns before Open.
        /// For example, clicking a top-level node does nothing, while its level-1 child goes on to
        /// xAddItemGrp and then to a refill of TVItemSS.
        /// </summary>
        private void btnItemDefaultSS_Click(object sender, EventArgs e)
        {
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (TVItemSel.SelectedNode == null) { return; }
                if (TVItemSel.SelectedNode.Level == 0) { return; }

                Connn.Open();
                SSs.xAddItemGrp(Connn, TVItemSel, TVItemSS, "Item");
                SSs.xPopTV(TVItemSS, "Item");
            }
            catch
            {
            }
            finally
            {
                Connn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        private void btnItemSSExit_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Same pairing as on the Phase tab, with TVItemSS, TVItemSel and txtItemName passed to
        /// xPopInRevSel.
        /// </summary>
        private void TVItemSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SSs.xPopInRevSel(TVItemSS, TVItemSel, txtItemName);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Uses xAddItemMemberClick rather than the Phase variant, again passing the candidate tree
        /// before the subset tree.
        /// </summary>
        private void btnItemAddMem_Click(object sender, EventArgs e)
        {
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                Connn.Open();
                SSs.xAddItemMemberClick(Connn, TVItemSel, TVItemSS);
            }
            catch
            {
            }
            finally
            {
                Connn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Same confirm-then-open order as the Phase member delete, passing type "Item" to
        /// xDeleteMember.
        /// </summary>
        private void btnItemDelMem_Click(object sender, EventArgs e)
        {
            SqlConnection Connn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;

            try
            {
                if (System.Windows.Forms.MessageBox.Show("Are you sure ? You want to delete", GVar.PTM.Prj.Caption, System.Windows.Forms.MessageBoxButtons.YesNo, MessageBoxIcon.Question) == System.Windows.Forms.DialogResult.No)
                {

                    return;
                }
                Connn.Open();
                SSs.xDeleteMember(Connn, TVItemSS, "Item");
            }
            catch
            {

            }
            finally
            {
                Connn.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Repainting of TVItemSS is stopped before Open and resumed in finally, so it resumes even
        /// if Open or the move fails.
        /// </summary>
        private void btnItemMoveUpMem_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.TVItemSS.BeginUpdate();
                Conn.Open();
                SSs.xUpOrDown(Conn, TVItemSS, true, "Item");

            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
                this.TVItemSS.EndUpdate();
            }
        }

        /// <summary>
        /// Downward counterpart of the move above, passing false to xUpOrDown.
        /// </summary>
        private void btnItemMoveDownMem_Click(object sender, EventArgs e)
        {
            SqlConnection Conn = new SqlConnection(GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                this.TVItemSS.BeginUpdate();
                Conn.Open();
                SSs.xUpOrDown(Conn, TVItemSS, false, "Item");

            }
            catch
            {
            }
            finally
            {
                Conn.Close();
                this.Cursor = Cursors.Default;
                this.TVItemSS.EndUpdate();
            }
        }
        /// <summary>
        /// The backup with the Item prefix completes before the Item export starts. No connection
        /// is used, and an exception in either step is discarded without a message.
        /// </summary>
        private void btnItemSSWrite_Click(object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles("281_Item-SS-");
                SSs.WritetoFileByType("Item", true);

            }
            catch
            {

            }
        }
    }
}
