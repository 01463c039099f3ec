/*
 * Edits a project's alignments, their KM numbers, their base chainages and a three-level
 * work-front tree, all in one tabbed WinForms window. Most database actions follow one pattern. A
 * handler creates a SqlConnection from CQBClasses.GVar.ConnString.CQPrj, passes it with the form's
 * trees, text boxes and spreadsheet documents to static helpers (WorkFronts, KMs, BaseCHS), and
 * closes it in finally. The shared values gCur.WFID3 and gCur.WFID9 carry the current alignment
 * and work front between tabs. Tree selection writes them through SetWFID, and each tab change
 * restores the tree selection from them through SetTVWFID. The load handler downloads all
 * alignments, KM numbers and base chainages before any tab tree is filled.
 */
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet.Menu;
using DevExpress.XtraSpreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace DaldaDex
{
    /// <summary>
    /// One form with four tabs. Each tab has its own alignment tree, and the tabs stay in step only
    /// through gCur.WFID3.
    /// </summary>
    public class frmPrj_AlnWF : Form
    {
        private IContainer components;
        /// <summary>
        /// Tab order set in InitializeComponent is Alignment, KMNos, Base CH, Work Fronts.
        /// SelectedIndex 0 therefore means the Alignment tab.
        /// </summary>
        private TabControl TC;
        private TabPage tabWorkFront;
        private Button btnWFWriteFile;
        private Button btnWFReadFile;
        private Button btnWFExit;
        private Button btnWFUp;
        private Button btnWFUpDate;
        private Button btnWFDown;
        private Button btnWFDelete;
        /// <summary>
        /// Holds the alignment / sub group / work front hierarchy. The delete, update and move
        /// handlers branch on node Level 1 versus 2 and ignore Level 0, the alignment roots.
        /// </summary>
        private TreeView TVWF;
        private Label label1;
        private Label lblWorkFronntDesc;
        private Label lblWorkFront;
        private TextBox txtWFDesc;
        private TextBox txtWFName;
        private ColorDialog colorDialogWF;
        /// <summary>
        /// Shared by the work-front, KM and base-chainage read handlers. Each of them resets
        /// InitialDirectory and Filter before showing it.
        /// </summary>
        private OpenFileDialog mOpenFile;
        private Panel panel2;
        private RadioButton rbtLeft;
        private RadioButton rbtRight;
        private ColorDialog colorDialog1;
        /// <summary>
        /// Set only by the second constructor. The load handler compares it with four exact
        /// captions, and any other value, including this empty default, leaves the first tab
        /// (Alignment) selected.
        /// </summary>
        private string mCaller = "";
        private string mStipChart = "";
        private Color mColor = Color.Red;
        private SplitContainer SCWF;
        private SplitContainer splitContainer6;
        private SplitContainer splitContainer3;
        private TabPage tabKMs;
        private TabPage tabBaseCH;
        private SplitContainer splitContainer5;
        private Label label11;
        private SplitContainer SCKM;
        /// <summary>
        /// Its Document is read by KMs.xSave when saving and written by KMs.PopSpSh when an
        /// alignment is picked on the KMNos tab.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShKM;
        private Button btnKMRead;
        private Button btnKMWrite;
        private Button btnKMSave;
        private TreeView TVKM;
        private SplitContainer SCBCH1;
        /// <summary>
        /// Each node's Name holds a KM number as text. The base-chainage handlers convert it with
        /// Convert.ToInt16 or ToInt32, so a non-numeric Name throws and the surrounding catch ends
        /// the action.
        /// </summary>
        private TreeView TVBCHKMNo;
        private Label label12;
        private SplitContainer SCBCH2;
        /// <summary>
        /// Shows the chainages of one alignment and KM. A click copies column index 2 of the
        /// clicked row into txtCHMTR.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShBaseCH;
        private Button btnCHWrite;
        private Button btnCHRead;
        private Button btnCHSingleDelete;
        private TextBox txtCHMTR;
        private Button btnCHAddSingle;
        private TextBox txtCHInterval;
        private TextBox txtCHMTRFrom;
        private TextBox txtCHMTRTo;
        private Label lblCHFrom;
        private Label lblCHTo;
        private Label lblInterval;
        private Button btnCHAddRange;
        private Button btnCHDelete;
        private SplitContainer splitContainer7;
        private TreeView TVBaseCHWF;
        private Label label13;
        private DevExpress.XtraEditors.LabelControl labelControl1;
        private SplitContainer splitContainer9;
        private Label label8;
        private SplitContainer splitContainer10;
        private TabPage tabAlignment;
        private SplitContainer splitContainer11;
        private Button btnAlnExit;
        private Button btnAlndd;
        private Button btnAlnUpdata;
        private Button btnAlnDelete;
        private Button btnAlnUp;
        private Button btnAlnDown;
        private SplitContainer splitContainer12;
        private TreeView TVAln;
        private Label label17;
        private SplitContainer splitContainer13;
        private TextBox txtAlnName;
        private Label label27;
        private Label label28;
        private TextBox txtAlnDesc;
        private Button btnWFAddSubGroup;
        private Button btnWFAdd;
        private Panel panel1;
        private RadioButton rbtWFNonLin;
        private RadioButton rbtWFIDC;
        private RadioButton rbtWFLin;
        private Button btnBaseCHST;

        /// <summary>
        /// Without a caller caption, mCaller stays empty and the form opens on the Alignment tab.
        /// </summary>
        public frmPrj_AlnWF()
        {
            this.InitializeComponent();
        }

        /// <summary>
        /// xCaller must match one of the captions tested in frmKXPrj_WF_Load for a tab other than
        /// Alignment to open first.
        /// </summary>
        public frmPrj_AlnWF(string xCaller)
        {
            this.InitializeComponent();
            this.mCaller = xCaller;
        }

        /// <summary>
        /// Loads all data first and only then selects a tab, because a tab change repopulates that
        /// tab's tree from the downloaded data. Any exception skips the tab choice and the
        /// maximize, and shows no message.
        /// </summary>
        private void frmKXPrj_WF_Load(object sender, EventArgs e)
        {
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                currentConnection.Open();
                // All three downloads share this one open connection and run in this order before
                // any tree is built.
                WorkFronts.DownLoadAllAln(currentConnection);
                KMs.DownLoadAll(currentConnection);
                BaseCHS.DownLoadAll(currentConnection);
                // TVAln is filled here directly. Selecting the Alignment tab, which is already
                // current at index 0, raises no SelectedIndexChanged, so TC_SelectedIndexChanged
                // would not fill it.
                WorkFronts.xPopTV3(this.TVAln);
                if (this.mCaller == "Alignment")
                {
                    this.TC.SelectedTab = this.tabAlignment;
                }
                else if (this.mCaller == "KM Nos")
                {
                    this.TC.SelectedTab = this.tabKMs;
                }
                else if (this.mCaller == "Base Chainages")
                {
                    this.TC.SelectedTab = this.tabBaseCH;
                }
                else if (this.mCaller == "WorkFronts")
                {
                    this.TC.SelectedTab = this.tabWorkFront;
                }
                // Reached only if every step above succeeded, so a failed download leaves the
                // window at its designed size.
                this.WindowState = FormWindowState.Maximized;
            }
            catch
            {
            }
            finally
            {
                currentConnection.Close();
            }
        }

        /// <summary>
        /// With KeyPreview set on the form, pressing Enter in any control also sends a Tab
        /// keystroke, which moves focus to the next control in tab order.
        /// </summary>
        private void frmTCS_KeyDown(object sender, KeyEventArgs e)
        {
            try
            {
                if (e.KeyCode == Keys.Return)
                {
                    SendKeys.Send("{TAB}");
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Level 1 nodes go to xDelete6 and level 2 nodes to xDelete9. A root node or no selection
        /// deletes nothing, and the early return still runs finally to reset the cursor.
        /// </summary>
        private void btnWFDelete_Click(object sender, EventArgs e)
        {
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Checked before Open, so an empty selection never opens a connection. Close on an
                // unopened connection in finally is harmless.
                if (this.TVWF.SelectedNode == null)
                {
                    return;
                }
                currentConnection.Open();
                if (this.TVWF.SelectedNode.Level == 1)
                {
                    WorkFronts.xDelete6(currentConnection, this.TVWF);
                }
                if (this.TVWF.SelectedNode.Level == 2)
                {
                    WorkFronts.xDelete9(currentConnection, this.TVWF);
                }
            }
            catch
            {
            }
            finally
            {
                currentConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the name and description boxes back to the selected node. Level 1 uses
        /// xUpDate6Click. Level 2 uses xUpDate9Click, which also takes the Left/Right side choice.
        /// </summary>
        private void btnWFUpDate_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                // Root alignment nodes are edited on the Alignment tab, so Level 0 is refused
                // here.
                if (this.TVWF.SelectedNode == null || this.TVWF.SelectedNode.Level == 0)
                {
                    return;
                }
                bool chL = this.rbtWFLin.Checked;
                bool chN = this.rbtWFNonLin.Checked;
                bool chI = this.rbtWFIDC.Checked;
                currentConnection.Open();
                if (this.TVWF.SelectedNode.Level == 1)
                {
                    WorkFronts.xUpDate6Click(currentConnection, this.TVWF, this.txtWFName, this.txtWFDesc);
                }
                else
                {
                    WorkFronts.xUpDate9Click(currentConnection, this.TVWF, this.txtWFName, this.txtWFDesc, this.rbtLeft.Checked);
                }
            }
            catch
            {
            }
            finally
            {
                currentConnection.Close();
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Moves the selected sub group (Level 1) or work front (Level 2) one place up. Root nodes
        /// are left alone.
        /// </summary>
        private void btnWFUp_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (this.TVWF.SelectedNode == null)
                {
                    return;
                }
                currentConnection.Open();
                if (this.TVWF.SelectedNode.Level == 1)
                {
                    WorkFronts.xMoveUpOrDown6(currentConnection, this.TVWF, MoveUp: true);
                }
                else if (this.TVWF.SelectedNode.Level == 2)
                {
                    WorkFronts.xMoveUpOrDown9(currentConnection, this.TVWF, MoveUp: true);
                }
            }
            catch
            {
            }
            finally
            {
                currentConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Mirror of btnWFUp_Click with MoveUp false. Level 0 is filtered explicitly before the
        /// level-specific calls.
        /// </summary>
        private void btnWFDown_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (this.TVWF.SelectedNode == null)
                {
                    return;
                }
                currentConnection.Open();
                if (this.TVWF.SelectedNode.Level != 0)
                {
                    if (this.TVWF.SelectedNode.Level == 1)
                    {
                        WorkFronts.xMoveUpOrDown6(currentConnection, this.TVWF, MoveUp: false);
                    }
                    else if (this.TVWF.SelectedNode.Level == 2)
                    {
                        WorkFronts.xMoveUpOrDown9(currentConnection, this.TVWF, MoveUp: false);
                    }
                }
            }
            catch
            {
            }
            finally
            {
                currentConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void btnWFReOrder_Click(object sender, EventArgs e)
        {
        }

        private void btnWFExit_Click(object sender, EventArgs e)
        {
            try
            {
                base.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a work front under the selected node through xAdd9Click, with the name,
        /// description, side and a numeric type taken from the radio buttons.
        /// </summary>
        private void btnWFAdd_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (this.TVWF.SelectedNode == null)
                {
                    return;
                }
                // Linear is checked by default in the designer and maps to 1. NonLin maps to 2 and
                // IDC to 9; for example, choosing IDC sends 9. The three radios share panel1, so
                // at most one branch applies.
                int alignmentType = 1;
                if (this.rbtWFNonLin.Checked)
                {
                    alignmentType = 2;
                }
                else if (this.rbtWFIDC.Checked)
                {
                    alignmentType = 9;
                }
                currentConnection.Open();
                WorkFronts.xAdd9Click(currentConnection, this.TVWF, this.txtWFName, this.txtWFDesc, this.rbtLeft.Checked, alignmentType);
            }
            catch
            {
            }
            finally
            {
                currentConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs CQBClasses.BCFunctions.BackUpFiles with this prefix before WorkFronts.WritetoFile.
        /// A failure in either is discarded without a message.
        /// </summary>
        private void btnWFWriteFile_Click(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles("233_WF_");
                WorkFronts.WritetoFile(true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces all work fronts from a chosen CSV file. The steps run in this order: file
        /// dialog, existence check, confirmation, read, tree refresh. Cancelling at any step
        /// changes nothing.
        /// </summary>
        private void btnWFReadFile_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                this.mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                this.mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (this.mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string fileName = this.mOpenFile.FileName;
                this.Cursor = Cursors.WaitCursor;
                if (!File.Exists(fileName))
                {
                    MessageBox.Show("File Not Found : " + fileName);
                    return;
                }
                string cMessage = "All Workfront Will Be Deleted , Do You Wish To Delete";
                string Conf = "DeleteAllWF";
                // Conf gets its value when the confirmation form's constructor returns, because
                // out arguments are assigned there. The "DeleteAllWF" value set above is
                // overwritten before the comparison.
                frmPTMSel_Confirmation fS = new frmPTMSel_Confirmation(cMessage, out Conf);
                fS.ShowDialog();
                fS.Dispose();
                if (Conf != CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    return;
                }
                currentConnection.Open();
                WorkFronts.xReadFile(currentConnection, fileName);
                // Rebuilds TVWF from the freshly read data so the tree matches what xReadFile
                // loaded.
                WorkFronts.xPopTV369(this.TVWF, 0);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Reading File... " + ex.Message, "CalQuan", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                currentConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Translates the selected node into gCur.WFID3 and gCur.WFID9. For example, a level 2 node
        /// named "001004007" gives WFID3 "001" and WFID9 "001004007". A level 0 or 1 node named
        /// "001004" gives WFID3 "001" and WFID9 all zeros.
        /// </summary>
        private void SetWFID(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                {
                    return;
                }
                // A node Name shorter than three characters makes Substring throw before anything
                // is assigned, so both gCur values keep their previous contents.
                gCur.WFID3 = TV.SelectedNode.Name.Substring(0, 3);
                if (TV.SelectedNode.Level == 0)
                {
                    gCur.WFID9 = "000000000";
                }
                if (TV.SelectedNode.Level == 1)
                {
                    gCur.WFID9 = "000000000";
                }
                if (TV.SelectedNode.Level == 2)
                {
                    gCur.WFID9 = TV.SelectedNode.Name;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Reselects a node in TV from gCur. Only xFlag 9 walks the full path: root key = first 3
        /// chars, child key = first 6 chars, leaf key = the whole WFID9. Every other flag,
        /// including the 3 and 6 passed by the callers here, selects the root alignment node named
        /// WFID3.
        /// </summary>
        private void SetTVWFID(TreeView TV, int xFlag)
        {
            try
            {
                if (xFlag == 9)
                {
                    if (gCur.WFID9 == "000000000")
                    {
                        // The string indexer of TreeNodeCollection returns null for a missing key,
                        // so an unknown WFID3 clears the selection instead of throwing.
                        TV.SelectedNode = TV.Nodes[gCur.WFID3];
                    }
                    else
                    {
                        // If any intermediate key is missing, the null node's Nodes access throws
                        // and the catch leaves the previous selection in place.
                        TV.SelectedNode = TV.Nodes[gCur.WFID9.Substring(0, 3)].Nodes[gCur.WFID9.Substring(0, 6)].Nodes[gCur.WFID9];
                    }
                }
                else
                {
                    TV.SelectedNode = TV.Nodes[gCur.WFID3];
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Double-click both records the node in gCur and fills the name, description, side and
        /// type controls from it through xPopInRev. That makes the edit fields ready for the Update
        /// button.
        /// </summary>
        private void TVWF_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.TVWF.SelectedNode == null)
                {
                    return;
                }
                this.SetWFID(this.TVWF);
                WorkFronts.xPopInRev(this.TVWF, this.txtWFName, this.txtWFDesc, this.rbtLeft, this.rbtRight, this.rbtWFLin, this.rbtWFNonLin, this.rbtWFIDC);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Keeps gCur in step with every selection change, including those made in code by
        /// SetTVWFID.
        /// </summary>
        private void TVWF_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.SetWFID(this.TVWF);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared DrawNode handler for all four trees. Each tree uses OwnerDrawText, so they all
        /// rely on BCFunctions.TVDrawNode for their text.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Each tab except Alignment rebuilds its alignment tree from WorkFronts and then reselects
        /// gCur.WFID3. The alignment picked on one tab therefore stays picked on the next. The
        /// reselect fires that tree's AfterSelect, which fills the KM spreadsheet or the KM-number
        /// tree.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (this.TC.SelectedTab == this.tabAlignment)
                {
                    this.SetTVWFID(this.TVAln, 3);
                }
                else if (this.TC.SelectedTab == this.tabKMs)
                {
                    WorkFronts.xPopTV3(this.TVKM);
                    this.SetTVWFID(this.TVKM, 3);
                }
                else if (this.TC.SelectedTab == this.tabBaseCH)
                {
                    WorkFronts.xPopTV3(this.TVBaseCHWF);
                    this.SetTVWFID(this.TVBaseCHWF, 3);
                }
                else if (this.TC.SelectedTab == this.tabWorkFront)
                {
                    WorkFronts.xPopTV369(this.TVWF, 0);
                    // Flag 6 takes the non-9 branch of SetTVWFID, so only the alignment root is
                    // reselected here, not a work front.
                    this.SetTVWFID(this.TVWF, 6);
                }
                // Stores the tab index under the user's application-data registry key as the value
                // "TCS".
                Application.UserAppDataRegistry.SetValue("TCS", this.TC.SelectedIndex.ToString());
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Saves the KM spreadsheet for gCur.WFID3, then calls BaseCHS.xAddForWF3KMNos for the same
        /// alignment on the same open connection. Any failure is reported in a message box.
        /// </summary>
        private void btnKMSave_Click(object sender, EventArgs e)
        {
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // A selection is required even though the alignment used comes from gCur.WFID3.
                // TVKMWF_AfterSelect keeps the two in step.
                if (this.TVKM.SelectedNode == null)
                {
                    return;
                }
                currentConnection.Open();
                KMs.xSave(currentConnection, gCur.WFID3, this.SpShKM.Document);
                BaseCHS.xAddForWF3KMNos(currentConnection, gCur.WFID3);
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error Saving KM Data... " + ex.Message, "CalQuan", MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            finally
            {
                currentConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Backs up with this prefix, then writes the KM data of the current alignment only.
        /// </summary>
        private void btnKMWrite_Click(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles("206_");
                KMs.xWriteToFile(gCur.WFID3, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the KM data of gCur.WFID3 from a CSV file after confirmation, then repaints
        /// SpShKM from the stored data. Unlike the work-front read, no File.Exists check runs, and
        /// errors show no message.
        /// </summary>
        private void btnKMRead_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                this.mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                this.mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (this.mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string fileName = this.mOpenFile.FileName;
                string cMessage = "All KM Data Will Be Deleted , Do You Wish To Delete";
                string Conf = "DeleteAllKM";
                frmPTMSel_Confirmation fS = new frmPTMSel_Confirmation(cMessage, out Conf);
                fS.ShowDialog();
                fS.Dispose();
                if (Conf != CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    return;
                }
                currentConnection.Open();
                KMs.xReadFile(currentConnection, gCur.WFID3, fileName);
                KMs.PopSpSh(gCur.WFID3, this.SpShKM.Document);
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
                currentConnection.Close();
            }
        }

        /// <summary>
        /// Clears the sheet before anything else, so rows from the previously shown alignment are
        /// not left behind. With no selection, the sheet stays empty.
        /// </summary>
        private void TVKMWF_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.SpShKM.ActiveWorksheet.GetUsedRange().Clear();
                if (this.TVKM.SelectedNode == null)
                {
                    return;
                }
                this.SetWFID(this.TVKM);
                KMs.PopSpSh(gCur.WFID3, this.SpShKM.Document);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds one chainage at the meter value in txtCHMTR for the selected KM. After that only
        /// this KM's rows are redrawn through xPopWSByKMin.
        /// </summary>
        private void btnCHAddSingle_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (this.TVBCHKMNo.SelectedNode == null || this.TVBaseCHWF.SelectedNode == null)
                {
                    MessageBox.Show("Select Alignment And KMNo");
                    return;
                }
                string WFID = this.TVBaseCHWF.SelectedNode.Name;
                // Convert.ToInt16 accepts only -32768..32767, so a larger KM name throws here and
                // the catch ends the add with no message.
                int KMNo = Convert.ToInt16(this.TVBCHKMNo.SelectedNode.Name);
                double xMtr = 0.0;
                if (!double.TryParse(this.txtCHMTR.Text, out xMtr))
                {
                    MessageBox.Show("Invalid Meter number.", "CalQuan", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                currentConnection.Open();
                BaseCHS.xAddSingle(currentConnection, gCur.WFID3, KMNo, Convert.ToDouble(this.txtCHMTR.Text));
                BaseCHS.xPopWSByKMin(gCur.WFID3, this.SpShBaseCH.Document, KMNo);
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
                currentConnection.Close();
            }
        }

        /// <summary>
        /// Deletes the single chainage at txtCHMTR on the selected KM. The Yes/No prompt comes
        /// before the meter text is parsed, so answering Yes with invalid text deletes nothing and
        /// gives no notice.
        /// </summary>
        private void btnCHSingleDelete_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                string atMtr = this.txtCHMTR.Text;
                double xMtr = 0.0;
                if (this.TVBCHKMNo.SelectedNode == null)
                {
                    return;
                }
                if (MessageBox.Show("Are You Sure? Do You Want To Delete ? ", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                if (this.TVBCHKMNo.SelectedNode == null || this.TVBaseCHWF.SelectedNode == null)
                {
                    return;
                }
                string WFID = this.TVBaseCHWF.SelectedNode.Name;
                int KMNo = Convert.ToInt32(this.TVBCHKMNo.SelectedNode.Name);
                if (!double.TryParse(atMtr, out xMtr))
                {
                    return;
                }
                currentConnection.Open();
                BaseCHS.xDeleteForKMAndMtr(currentConnection, gCur.WFID3, KMNo, xMtr);
                BaseCHS.xPopWSByKMin(gCur.WFID3, this.SpShBaseCH.Document, KMNo);
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
                currentConnection.Close();
            }
        }

        /// <summary>
        /// Adds chainages from From to To in steps of Inc for the selected KM. It then reloads the
        /// alignment's cached data through BaseCHS.LoadWF9 before repainting the sheet.
        /// </summary>
        private void btnCHAddRange_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (this.TVBCHKMNo.SelectedNode == null)
                {
                    MessageBox.Show("Invalid KM number.", "CalQuan", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                int KMNo = Convert.ToInt32(this.TVBCHKMNo.SelectedNode.Name);
                double xFM = 0.0;
                double xTM = 0.0;
                double xInc = 0.0;
                if (!double.TryParse(this.txtCHMTRFrom.Text, out xFM))
                {
                    MessageBox.Show("Invalid Meter From number.", "CalQuan", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (!double.TryParse(this.txtCHMTRTo.Text, out xTM))
                {
                    MessageBox.Show("Invalid Meter To number.", "CalQuan", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (!double.TryParse(this.txtCHInterval.Text, out xInc))
                {
                    MessageBox.Show("Invalid Interval.", "CalQuan", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
                if (this.TVBCHKMNo.SelectedNode == null || this.TVBaseCHWF.SelectedNode == null)
                {
                    return;
                }
                string WFID = this.TVBaseCHWF.SelectedNode.Name;
                // Swaps reversed bounds, so From 500 and To 100 become the range 100..500.
                if (xFM > xTM)
                {
                    double xMTR = xFM;
                    xFM = xTM;
                    xTM = xMTR;
                }
                // A negative interval such as -25 is used as 25, so the step direction always
                // follows the ordered bounds.
                xInc = Math.Abs(xInc);
                currentConnection.Open();
                BaseCHS.xAddRangeCH(currentConnection, gCur.WFID3, Convert.ToDouble(this.TVBCHKMNo.SelectedNode.Name), xFM, xTM, xInc);
                BaseCHS.LoadWF9(gCur.WFID3);
                BaseCHS.xPopWSByKMin(gCur.WFID3, this.SpShBaseCH.Document, KMNo);
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
                currentConnection.Close();
            }
        }

        /// <summary>
        /// Deletes every chainage From, From+Inc, and so on while the value is ≤ To. For example, 0
        /// to 100 by 25 removes 0, 25, 50, 75 and 100, one xDeleteForKMAndMtr call each.
        /// </summary>
        private void btnCHDelete_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                // Commits any cell still being edited before the sheet is later repainted.
                this.SpShBaseCH.CloseCellEditor(CellEditorEnterValueMode.Default);
                if (this.TVBCHKMNo.SelectedNode == null || this.TVBaseCHWF.SelectedNode == null)
                {
                    return;
                }
                int KMNo = Convert.ToInt32(this.TVBCHKMNo.SelectedNode.Name);
                double xFM = 0.0;
                double xTM = 0.0;
                double xInc = 0.0;
                if (!double.TryParse(this.txtCHMTRFrom.Text, out xFM))
                {
                    return;
                }
                if (!double.TryParse(this.txtCHMTRTo.Text, out xTM))
                {
                    return;
                }
                if (!double.TryParse(this.txtCHInterval.Text, out xInc))
                {
                    return;
                }
                // A zero interval returns here, because the loop below would never advance past
                // From.
                xInc = Math.Abs(xInc);
                if (xInc == 0.0)
                {
                    return;
                }
                if (MessageBox.Show("Are You Sure? Do You Want To Delete ? ", "CalQuan", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                currentConnection.Open();
                // Bounds are not swapped here, so From greater than To runs zero iterations and
                // deletes nothing.
                for (double xMtr = xFM; xMtr <= xTM; xMtr += xInc)
                {
                    BaseCHS.xDeleteForKMAndMtr(currentConnection, gCur.WFID3, KMNo, xMtr);
                }
                BaseCHS.xPopWSByKMin(gCur.WFID3, this.SpShBaseCH.Document, KMNo);
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
                currentConnection.Close();
            }
        }

        /// <summary>
        /// Picking an alignment clears the chainage sheet and refills the KM-number tree for it.
        /// The sheet stays empty until a KM is chosen in TVBCHKMNo.
        /// </summary>
        private void TVBaseCHWF_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                this.SpShBaseCH.ActiveWorksheet.GetUsedRange().Clear();
                if (this.TVBaseCHWF.SelectedNode == null)
                {
                    return;
                }
                this.SetWFID(this.TVBaseCHWF);
                KMs.PopTV(gCur.WFID3, this.TVBCHKMNo);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Looks up the full WorkFront record for gCur.WFID3. Its name goes into the backup prefix
        /// before the chainages are written. An unknown ID stops the write silently.
        /// </summary>
        private void btnCHWriteAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (this.TVBaseCHWF.SelectedNode == null)
                {
                    MessageBox.Show("Select Alignment");
                    return;
                }
                DrareRel.WorkFront xWF = new DrareRel.WorkFront();
                if (!WorkFronts.xGetByID(gCur.WFID3, out xWF))
                {
                    return;
                }
                CQBClasses.BCFunctions.BackUpFiles("204_" + xWF.xName);
                BaseCHS.xWriteToFile(xWF, true);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Repaints the chainage sheet for the selected KM. It takes the alignment ID from the
        /// selected node's Name, not from gCur.WFID3. Both trees need a selection.
        /// </summary>
        private void TVCH_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (this.TVBCHKMNo.SelectedNode == null)
                {
                    return;
                }
                if (this.TVBaseCHWF.SelectedNode == null)
                {
                    return;
                }
                string WFID = this.TVBaseCHWF.SelectedNode.Name;
                int KMNo = Convert.ToInt32(this.TVBCHKMNo.SelectedNode.Name);
                BaseCHS.xPopWSByKMin(WFID, this.SpShBaseCH.Document, KMNo);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Replaces the base chainages of the current alignment from a CSV file, then repaints the
        /// selected KM's rows.
        /// </summary>
        private void btnCHReadAll_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (this.TVBaseCHWF.SelectedNode == null)
                {
                    return;
                }
                DrareRel.WorkFront WF = new DrareRel.WorkFront();
                if (!WorkFronts.xGetByID(gCur.WFID3, out WF))
                {
                    return;
                }
                // Set before the file dialog, so the flag stays true even if the user cancels
                // afterwards.
                CQBClasses.GVar.Misc.IsDirty = true;
                this.mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                this.mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (this.mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string fileName = this.mOpenFile.FileName;
                if (!File.Exists(fileName))
                {
                    MessageBox.Show("File Not Found : " + fileName);
                    return;
                }
                string cMessage = "All Base CH For This Alignment Will Be Deleted , Do You Wish To Continue";
                string Conf = "DeleteABaseCH";
                frmPTMSel_Confirmation fS = new frmPTMSel_Confirmation(cMessage, out Conf);
                fS.ShowDialog();
                fS.Dispose();
                if (Conf != CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    return;
                }
                currentConnection.Open();
                // A false result shows a message, but the repaint below still runs and shows
                // whatever data is now stored.
                if (!BaseCHS.xReadFile(currentConnection, fileName, WF))
                {
                    MessageBox.Show("Error Reading File...");
                }
                // Calls the KM tree's AfterSelect handler directly to repaint. With no KM
                // selected, that handler returns without drawing.
                this.TVCH_AfterSelect(sender, new TreeViewEventArgs(this.TVBCHKMNo.SelectedNode));
            }
            catch
            {
            }
            finally
            {
                currentConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Takes the top row of the active cell and reads column index 2. If it parses as a number,
        /// it is copied into txtCHMTR, ready for the single add or delete buttons.
        /// </summary>
        private void SpShBaseCH_Click(object sender, EventArgs e)
        {
            try
            {
                int topRow = this.SpShBaseCH.ActiveCell.GetRangeWithAbsoluteReference().TopRowIndex;
                string atMtr = this.SpShBaseCH.ActiveWorksheet.Cells[topRow, 2].Value.ToString();
                double xMtr = 0.0;
                if (double.TryParse(atMtr, out xMtr))
                {
                    this.txtCHMTR.Text = xMtr.ToString();
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds an alignment from the name and description boxes. No tree selection is required
        /// before calling xAdd3Click.
        /// </summary>
        private void btnAlndd_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                currentConnection.Open();
                WorkFronts.xAdd3Click(currentConnection, this.TVAln, this.txtAlnName, this.txtAlnDesc, true);
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
                currentConnection.Close();
            }
        }

        /// <summary>
        /// Sends the edited name and description of the selected alignment to xUpDate3Click. The
        /// selection check is left to that call.
        /// </summary>
        private void btnAlnUpdata_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                currentConnection.Open();
                WorkFronts.xUpDate3Click(currentConnection, this.TVAln, this.txtAlnName, this.txtAlnDesc);
            }
            catch
            {
            }
            finally
            {
                currentConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes through xDelete3 using TVAln's current selection. No confirmation prompt is
        /// shown on this path.
        /// </summary>
        private void btnAlnDelete_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                currentConnection.Open();
                WorkFronts.xDelete3(currentConnection, this.TVAln);
            }
            catch
            {
            }
            finally
            {
                currentConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves the selected alignment one place up on an open connection.
        /// </summary>
        private void btnAlnUp_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (this.TVAln.SelectedNode == null)
                {
                    return;
                }
                currentConnection.Open();
                WorkFronts.xMoveUpOrDown3(currentConnection, this.TVAln, MoveUp: true);
            }
            catch
            {
            }
            finally
            {
                currentConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Unlike the up handler, no connection is created or opened here. xMoveUpOrDown3 receives
        /// null as its connection.
        /// </summary>
        private void btnAlnDown_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (this.TVAln.SelectedNode == null)
                {
                    return;
                }
                WorkFronts.xMoveUpOrDown3(null, this.TVAln, MoveUp: false);
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        private void TVAln_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Keeps gCur.WFID3 on the chosen alignment so the other tabs reselect it when
                // shown.
                this.SetWFID(this.TVAln);
            }
            catch
            {
            }
        }

        private void TVAln_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (this.TVAln.SelectedNode == null)
                {
                    return;
                }
                this.SetWFID(this.TVAln);
                // The Alignment tab has no side or type radios, so new throwaway RadioButtons fill
                // those five parameters and whatever xPopInRev sets on them is discarded.
                WorkFronts.xPopInRev(this.TVAln, this.txtAlnName, this.txtAlnDesc, new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton(), new RadioButton());
            }
            catch
            {
            }
        }

        private void btnAlnDemoData_Click(object sender, EventArgs e)
        {
            try
            {
                this.Cursor = Cursors.WaitCursor;
                // Reselects the current alignment's root node in TVWF from gCur.WFID3 using flag
                // 6.
                this.SetTVWFID(this.TVWF, 6);
            }
            catch
            {
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Only runs the backup step with this prefix. Nothing is written afterwards.
        /// </summary>
        private void btnWriteFile_Click(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles("234_WFCH");
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a sub group under the selected node through xAdd6Click, passing the name,
        /// description and the Left/Right choice.
        /// </summary>
        private void btnWFAddSubGroup_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (this.TVWF.SelectedNode == null)
                {
                    return;
                }
                currentConnection.Open();
                WorkFronts.xAdd6Click(currentConnection, this.TVWF, this.txtWFName, this.txtWFDesc, this.rbtLeft.Checked);
            }
            catch
            {
            }
            finally
            {
                currentConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds a "Save File" item, bound to SpShKM_ClickHandler, to the spreadsheet's context menu
        /// each time it opens.
        /// </summary>
        private void SpShKM_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem menuItem = new SpreadsheetMenuItem("Save File", this.SpShKM_ClickHandler);
                e.Menu.Items.Add(menuItem);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Saves SpShKM to DataFile + alignment name + "_KMNo_" + a 16-digit timestamp (year down
        /// to hundredths of a second) + ".xls". It then opens the file with the shell's default
        /// program. Two saves within the same hundredth would share a name.
        /// </summary>
        public void SpShKM_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles(WorkFronts.xGetNameFromID(gCur.WFID3) + "_KMNo_");
                string fileName = CQBClasses.GVar.Path.DataFile + WorkFronts.xGetNameFromID(gCur.WFID3) + "_KMNo_" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                this.SpShKM.Document.SaveDocument(fileName);
                Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same context-menu addition as for SpShKM, bound to the base-chainage save handler.
        /// </summary>
        private void SpShBaseCH_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem menuItem = new SpreadsheetMenuItem("Save File", this.SpShBaseCH_ClickHandler);
                e.Menu.Items.Add(menuItem);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Same save-and-open sequence as SpShKM_ClickHandler, with "_BaseCH_" in the backup prefix
        /// and the file name.
        /// </summary>
        public void SpShBaseCH_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles(WorkFronts.xGetNameFromID(gCur.WFID3) + "_BaseCH_");
                string fileName = CQBClasses.GVar.Path.DataFile + WorkFronts.xGetNameFromID(gCur.WFID3) + "_BaseCH_" + DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                this.SpShBaseCH.Document.SaveDocument(fileName);
                Process.Start(new ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// For each alignment and each ST type, takes the structures of that type on the alignment.
        /// Any structure KM value that CheckKMStr does not find is added through AddKMStrIfReqD
        /// with no connection. Once all types are done, UpLoadByAln sends that alignment's data
        /// through the open connection.
        /// </summary>
        private void btnBaseCHST_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            SqlConnection currentConnection = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            // gCur.WFID3 is switched to each alignment in turn during the loop. The saved value is
            // restored in finally, so the selection seen by the tabs is unchanged even if an
            // exception stops the loop.
            string OldWFID = gCur.WFID3;
            try
            {
                currentConnection.Open();
                List<DrareRel.STType> lSTs = STTypes.xGetList();
                List<DrareRel.WorkFront> lAlns = WorkFronts.xGetList3();
                for (int j = 0; j < lAlns.Count; j++)
                {
                    gCur.WFID3 = lAlns[j].xID;
                    string WFID3 = gCur.WFID3;
                    for (int i = 0; i < lSTs.Count; i++)
                    {
                        List<DrareRel.Structure> lStrs = Structures.GetBySTTypeID3(lSTs[i].xID, lAlns[j].xID);
                        for (int k = 0; k < lStrs.Count; k++)
                        {
                            if (!BaseCHS.CheckKMStr(WFID3, lStrs[k].xKMtr))
                            {
                                BaseCHS.AddKMStrIfReqD(null, WFID3, lStrs[k].xKMtr);
                            }
                        }
                    }

                    BaseCHS.UpLoadByAln(currentConnection, WFID3);
                }
            }
            catch
            {
            }
            finally
            {
                gCur.WFID3 = OldWFID;
                currentConnection.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Disposes the designer's component container, if one was created, before the base Form
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds the layout and wires the events. KeyPreview is turned on so frmTCS_KeyDown
        /// receives keys first. Linear and Right / Both start checked. The Base CH tab's Read and
        /// Write buttons call btnCHReadAll_Click and btnCHWriteAll_Click, and the second "Write"
        /// button there calls btnBaseCHST_Click. Load is bound to frmKXPrj_WF_Load.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(DaldaDex.frmPrj_AlnWF));
            this.TC = new System.Windows.Forms.TabControl();
            this.tabAlignment = new System.Windows.Forms.TabPage();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.btnAlnExit = new System.Windows.Forms.Button();
            this.btnAlndd = new System.Windows.Forms.Button();
            this.btnAlnUpdata = new System.Windows.Forms.Button();
            this.btnAlnDelete = new System.Windows.Forms.Button();
            this.btnAlnUp = new System.Windows.Forms.Button();
            this.btnAlnDown = new System.Windows.Forms.Button();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.TVAln = new System.Windows.Forms.TreeView();
            this.label17 = new System.Windows.Forms.Label();
            this.splitContainer13 = new System.Windows.Forms.SplitContainer();
            this.txtAlnName = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.label28 = new System.Windows.Forms.Label();
            this.txtAlnDesc = new System.Windows.Forms.TextBox();
            this.tabKMs = new System.Windows.Forms.TabPage();
            this.SCKM = new System.Windows.Forms.SplitContainer();
            this.labelControl1 = new DevExpress.XtraEditors.LabelControl();
            this.btnKMSave = new System.Windows.Forms.Button();
            this.btnKMRead = new System.Windows.Forms.Button();
            this.btnKMWrite = new System.Windows.Forms.Button();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.TVKM = new System.Windows.Forms.TreeView();
            this.label11 = new System.Windows.Forms.Label();
            this.SpShKM = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabBaseCH = new System.Windows.Forms.TabPage();
            this.SCBCH2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.label8 = new System.Windows.Forms.Label();
            this.btnCHAddSingle = new System.Windows.Forms.Button();
            this.btnCHSingleDelete = new System.Windows.Forms.Button();
            this.txtCHMTR = new System.Windows.Forms.TextBox();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.btnCHDelete = new System.Windows.Forms.Button();
            this.btnCHAddRange = new System.Windows.Forms.Button();
            this.txtCHInterval = new System.Windows.Forms.TextBox();
            this.lblInterval = new System.Windows.Forms.Label();
            this.txtCHMTRFrom = new System.Windows.Forms.TextBox();
            this.txtCHMTRTo = new System.Windows.Forms.TextBox();
            this.lblCHTo = new System.Windows.Forms.Label();
            this.lblCHFrom = new System.Windows.Forms.Label();
            this.btnBaseCHST = new System.Windows.Forms.Button();
            this.btnCHRead = new System.Windows.Forms.Button();
            this.btnCHWrite = new System.Windows.Forms.Button();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.TVBaseCHWF = new System.Windows.Forms.TreeView();
            this.label13 = new System.Windows.Forms.Label();
            this.SCBCH1 = new System.Windows.Forms.SplitContainer();
            this.TVBCHKMNo = new System.Windows.Forms.TreeView();
            this.label12 = new System.Windows.Forms.Label();
            this.SpShBaseCH = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabWorkFront = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.btnWFAddSubGroup = new System.Windows.Forms.Button();
            this.btnWFWriteFile = new System.Windows.Forms.Button();
            this.btnWFExit = new System.Windows.Forms.Button();
            this.btnWFReadFile = new System.Windows.Forms.Button();
            this.btnWFAdd = new System.Windows.Forms.Button();
            this.btnWFUpDate = new System.Windows.Forms.Button();
            this.btnWFDelete = new System.Windows.Forms.Button();
            this.btnWFUp = new System.Windows.Forms.Button();
            this.btnWFDown = new System.Windows.Forms.Button();
            this.SCWF = new System.Windows.Forms.SplitContainer();
            this.TVWF = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.rbtWFNonLin = new System.Windows.Forms.RadioButton();
            this.rbtWFIDC = new System.Windows.Forms.RadioButton();
            this.rbtWFLin = new System.Windows.Forms.RadioButton();
            this.txtWFName = new System.Windows.Forms.TextBox();
            this.lblWorkFronntDesc = new System.Windows.Forms.Label();
            this.lblWorkFront = new System.Windows.Forms.Label();
            this.txtWFDesc = new System.Windows.Forms.TextBox();
            this.panel2 = new System.Windows.Forms.Panel();
            this.rbtLeft = new System.Windows.Forms.RadioButton();
            this.rbtRight = new System.Windows.Forms.RadioButton();
            this.colorDialogWF = new System.Windows.Forms.ColorDialog();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.TC.SuspendLayout();
            this.tabAlignment.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).BeginInit();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).BeginInit();
            this.splitContainer12.Panel1.SuspendLayout();
            this.splitContainer12.Panel2.SuspendLayout();
            this.splitContainer12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).BeginInit();
            this.splitContainer13.Panel1.SuspendLayout();
            this.splitContainer13.SuspendLayout();
            this.tabKMs.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCKM)).BeginInit();
            this.SCKM.Panel1.SuspendLayout();
            this.SCKM.Panel2.SuspendLayout();
            this.SCKM.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.tabBaseCH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCBCH2)).BeginInit();
            this.SCBCH2.Panel1.SuspendLayout();
            this.SCBCH2.Panel2.SuspendLayout();
            this.SCBCH2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).BeginInit();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCBCH1)).BeginInit();
            this.SCBCH1.Panel1.SuspendLayout();
            this.SCBCH1.Panel2.SuspendLayout();
            this.SCBCH1.SuspendLayout();
            this.tabWorkFront.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCWF)).BeginInit();
            this.SCWF.Panel1.SuspendLayout();
            this.SCWF.Panel2.SuspendLayout();
            this.SCWF.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.SuspendLayout();
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabAlignment);
            this.TC.Controls.Add(this.tabKMs);
            this.TC.Controls.Add(this.tabBaseCH);
            this.TC.Controls.Add(this.tabWorkFront);
            this.TC.Dock = System.Windows.Forms.DockStyle.Top;
            this.TC.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TC.ItemSize = new System.Drawing.Size(100, 18);
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1370, 718);
            this.TC.SizeMode = System.Windows.Forms.TabSizeMode.Fixed;
            this.TC.TabIndex = 196;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabAlignment
            // 
            this.tabAlignment.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabAlignment.Controls.Add(this.splitContainer11);
            this.tabAlignment.Location = new System.Drawing.Point(4, 22);
            this.tabAlignment.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabAlignment.Name = "tabAlignment";
            this.tabAlignment.Padding = new System.Windows.Forms.Padding(6);
            this.tabAlignment.Size = new System.Drawing.Size(1362, 692);
            this.tabAlignment.TabIndex = 20;
            this.tabAlignment.Text = "Alignment";
            this.tabAlignment.UseVisualStyleBackColor = true;
            // 
            // splitContainer11
            // 
            this.splitContainer11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer11.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer11.IsSplitterFixed = true;
            this.splitContainer11.Location = new System.Drawing.Point(6, 6);
            this.splitContainer11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer11.Name = "splitContainer11";
            this.splitContainer11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer11.Panel1
            // 
            this.splitContainer11.Panel1.Controls.Add(this.btnAlnExit);
            this.splitContainer11.Panel1.Controls.Add(this.btnAlndd);
            this.splitContainer11.Panel1.Controls.Add(this.btnAlnUpdata);
            this.splitContainer11.Panel1.Controls.Add(this.btnAlnDelete);
            this.splitContainer11.Panel1.Controls.Add(this.btnAlnUp);
            this.splitContainer11.Panel1.Controls.Add(this.btnAlnDown);
            // 
            // splitContainer11.Panel2
            // 
            this.splitContainer11.Panel2.Controls.Add(this.splitContainer12);
            this.splitContainer11.Size = new System.Drawing.Size(1348, 678);
            this.splitContainer11.SplitterDistance = 69;
            this.splitContainer11.SplitterWidth = 5;
            this.splitContainer11.TabIndex = 101;
            // 
            // btnAlnExit
            // 
            this.btnAlnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnAlnExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAlnExit.Location = new System.Drawing.Point(1201, 21);
            this.btnAlnExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAlnExit.Name = "btnAlnExit";
            this.btnAlnExit.Size = new System.Drawing.Size(117, 29);
            this.btnAlnExit.TabIndex = 81;
            this.btnAlnExit.Text = "E&xit";
            this.btnAlnExit.UseVisualStyleBackColor = true;
            // 
            // btnAlndd
            // 
            this.btnAlndd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAlndd.Location = new System.Drawing.Point(16, 21);
            this.btnAlndd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAlndd.Name = "btnAlndd";
            this.btnAlndd.Size = new System.Drawing.Size(117, 29);
            this.btnAlndd.TabIndex = 101;
            this.btnAlndd.Text = "Add";
            this.btnAlndd.UseVisualStyleBackColor = true;
            this.btnAlndd.Click += new System.EventHandler(this.btnAlndd_Click);
            // 
            // btnAlnUpdata
            // 
            this.btnAlnUpdata.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAlnUpdata.Location = new System.Drawing.Point(141, 21);
            this.btnAlnUpdata.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAlnUpdata.Name = "btnAlnUpdata";
            this.btnAlnUpdata.Size = new System.Drawing.Size(117, 29);
            this.btnAlnUpdata.TabIndex = 80;
            this.btnAlnUpdata.Text = "&Update";
            this.btnAlnUpdata.UseVisualStyleBackColor = true;
            this.btnAlnUpdata.Click += new System.EventHandler(this.btnAlnUpdata_Click);
            // 
            // btnAlnDelete
            // 
            this.btnAlnDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAlnDelete.Location = new System.Drawing.Point(264, 21);
            this.btnAlnDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAlnDelete.Name = "btnAlnDelete";
            this.btnAlnDelete.Size = new System.Drawing.Size(117, 29);
            this.btnAlnDelete.TabIndex = 77;
            this.btnAlnDelete.Text = "&Delete";
            this.btnAlnDelete.UseVisualStyleBackColor = true;
            this.btnAlnDelete.Click += new System.EventHandler(this.btnAlnDelete_Click);
            // 
            // btnAlnUp
            // 
            this.btnAlnUp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAlnUp.Location = new System.Drawing.Point(388, 21);
            this.btnAlnUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAlnUp.Name = "btnAlnUp";
            this.btnAlnUp.Size = new System.Drawing.Size(48, 29);
            this.btnAlnUp.TabIndex = 78;
            this.btnAlnUp.Text = "/\\";
            this.btnAlnUp.UseVisualStyleBackColor = true;
            this.btnAlnUp.Click += new System.EventHandler(this.btnAlnUp_Click);
            // 
            // btnAlnDown
            // 
            this.btnAlnDown.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnAlnDown.Location = new System.Drawing.Point(444, 21);
            this.btnAlnDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAlnDown.Name = "btnAlnDown";
            this.btnAlnDown.Size = new System.Drawing.Size(48, 29);
            this.btnAlnDown.TabIndex = 79;
            this.btnAlnDown.Text = "\\/";
            this.btnAlnDown.UseVisualStyleBackColor = true;
            this.btnAlnDown.Click += new System.EventHandler(this.btnAlnDown_Click);
            // 
            // splitContainer12
            // 
            this.splitContainer12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer12.Location = new System.Drawing.Point(0, 0);
            this.splitContainer12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer12.Name = "splitContainer12";
            // 
            // splitContainer12.Panel1
            // 
            this.splitContainer12.Panel1.Controls.Add(this.TVAln);
            this.splitContainer12.Panel1.Controls.Add(this.label17);
            // 
            // splitContainer12.Panel2
            // 
            this.splitContainer12.Panel2.Controls.Add(this.splitContainer13);
            this.splitContainer12.Size = new System.Drawing.Size(1348, 604);
            this.splitContainer12.SplitterDistance = 443;
            this.splitContainer12.SplitterWidth = 5;
            this.splitContainer12.TabIndex = 99;
            // 
            // TVAln
            // 
            this.TVAln.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVAln.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVAln.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVAln.FullRowSelect = true;
            this.TVAln.HideSelection = false;
            this.TVAln.Location = new System.Drawing.Point(0, 32);
            this.TVAln.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVAln.Name = "TVAln";
            this.TVAln.Size = new System.Drawing.Size(441, 570);
            this.TVAln.TabIndex = 94;
            this.TVAln.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVAln.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVAln_AfterSelect);
            this.TVAln.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVAln_MouseDoubleClick);
            // 
            // label17
            // 
            this.label17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label17.Dock = System.Windows.Forms.DockStyle.Top;
            this.label17.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Padding = new System.Windows.Forms.Padding(6);
            this.label17.Size = new System.Drawing.Size(441, 32);
            this.label17.TabIndex = 85;
            this.label17.Text = "Alignments";
            // 
            // splitContainer13
            // 
            this.splitContainer13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer13.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer13.IsSplitterFixed = true;
            this.splitContainer13.Location = new System.Drawing.Point(0, 0);
            this.splitContainer13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer13.Name = "splitContainer13";
            // 
            // splitContainer13.Panel1
            // 
            this.splitContainer13.Panel1.Controls.Add(this.txtAlnName);
            this.splitContainer13.Panel1.Controls.Add(this.label27);
            this.splitContainer13.Panel1.Controls.Add(this.label28);
            this.splitContainer13.Panel1.Controls.Add(this.txtAlnDesc);
            this.splitContainer13.Size = new System.Drawing.Size(900, 604);
            this.splitContainer13.SplitterDistance = 350;
            this.splitContainer13.SplitterWidth = 5;
            this.splitContainer13.TabIndex = 98;
            // 
            // txtAlnName
            // 
            this.txtAlnName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtAlnName.Location = new System.Drawing.Point(20, 48);
            this.txtAlnName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAlnName.Name = "txtAlnName";
            this.txtAlnName.Size = new System.Drawing.Size(272, 22);
            this.txtAlnName.TabIndex = 95;
            // 
            // label27
            // 
            this.label27.AutoSize = true;
            this.label27.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label27.Location = new System.Drawing.Point(23, 95);
            this.label27.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(72, 16);
            this.label27.TabIndex = 88;
            this.label27.Text = "Description";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label28
            // 
            this.label28.AutoSize = true;
            this.label28.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label28.Location = new System.Drawing.Point(23, 28);
            this.label28.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label28.Name = "label28";
            this.label28.Size = new System.Drawing.Size(41, 16);
            this.label28.TabIndex = 86;
            this.label28.Text = "Name";
            this.label28.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAlnDesc
            // 
            this.txtAlnDesc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtAlnDesc.Location = new System.Drawing.Point(20, 115);
            this.txtAlnDesc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAlnDesc.Multiline = true;
            this.txtAlnDesc.Name = "txtAlnDesc";
            this.txtAlnDesc.Size = new System.Drawing.Size(272, 108);
            this.txtAlnDesc.TabIndex = 96;
            // 
            // tabKMs
            // 
            this.tabKMs.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabKMs.Controls.Add(this.SCKM);
            this.tabKMs.Location = new System.Drawing.Point(4, 22);
            this.tabKMs.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabKMs.Name = "tabKMs";
            this.tabKMs.Padding = new System.Windows.Forms.Padding(6);
            this.tabKMs.Size = new System.Drawing.Size(1362, 692);
            this.tabKMs.TabIndex = 16;
            this.tabKMs.Text = "KMNos";
            this.tabKMs.UseVisualStyleBackColor = true;
            // 
            // SCKM
            // 
            this.SCKM.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCKM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCKM.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCKM.IsSplitterFixed = true;
            this.SCKM.Location = new System.Drawing.Point(6, 6);
            this.SCKM.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCKM.Name = "SCKM";
            this.SCKM.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCKM.Panel1
            // 
            this.SCKM.Panel1.Controls.Add(this.labelControl1);
            this.SCKM.Panel1.Controls.Add(this.btnKMSave);
            this.SCKM.Panel1.Controls.Add(this.btnKMRead);
            this.SCKM.Panel1.Controls.Add(this.btnKMWrite);
            // 
            // SCKM.Panel2
            // 
            this.SCKM.Panel2.Controls.Add(this.splitContainer5);
            this.SCKM.Size = new System.Drawing.Size(1348, 678);
            this.SCKM.SplitterDistance = 69;
            this.SCKM.SplitterWidth = 5;
            this.SCKM.TabIndex = 85;
            // 
            // labelControl1
            // 
            this.labelControl1.Location = new System.Drawing.Point(913, 25);
            this.labelControl1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.labelControl1.Name = "labelControl1";
            this.labelControl1.Size = new System.Drawing.Size(303, 13);
            this.labelControl1.TabIndex = 84;
            this.labelControl1.Text = "For negetive KM (e.g.), KM = -0, Start CH = -1500, End CH =0";
            // 
            // btnKMSave
            // 
            this.btnKMSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnKMSave.Location = new System.Drawing.Point(16, 21);
            this.btnKMSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnKMSave.Name = "btnKMSave";
            this.btnKMSave.Size = new System.Drawing.Size(117, 29);
            this.btnKMSave.TabIndex = 76;
            this.btnKMSave.Text = "Save";
            this.btnKMSave.UseVisualStyleBackColor = true;
            this.btnKMSave.Click += new System.EventHandler(this.btnKMSave_Click);
            // 
            // btnKMRead
            // 
            this.btnKMRead.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnKMRead.Location = new System.Drawing.Point(264, 21);
            this.btnKMRead.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnKMRead.Name = "btnKMRead";
            this.btnKMRead.Size = new System.Drawing.Size(117, 29);
            this.btnKMRead.TabIndex = 83;
            this.btnKMRead.Text = "Read File";
            this.btnKMRead.UseVisualStyleBackColor = true;
            this.btnKMRead.Click += new System.EventHandler(this.btnKMRead_Click);
            // 
            // btnKMWrite
            // 
            this.btnKMWrite.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnKMWrite.Location = new System.Drawing.Point(141, 21);
            this.btnKMWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnKMWrite.Name = "btnKMWrite";
            this.btnKMWrite.Size = new System.Drawing.Size(117, 29);
            this.btnKMWrite.TabIndex = 82;
            this.btnKMWrite.Text = "Write File";
            this.btnKMWrite.UseVisualStyleBackColor = true;
            this.btnKMWrite.Click += new System.EventHandler(this.btnKMWrite_Click);
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.TVKM);
            this.splitContainer5.Panel1.Controls.Add(this.label11);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.SpShKM);
            this.splitContainer5.Size = new System.Drawing.Size(1348, 604);
            this.splitContainer5.SplitterDistance = 467;
            this.splitContainer5.SplitterWidth = 5;
            this.splitContainer5.TabIndex = 86;
            // 
            // TVKM
            // 
            this.TVKM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVKM.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVKM.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVKM.FullRowSelect = true;
            this.TVKM.HideSelection = false;
            this.TVKM.Location = new System.Drawing.Point(0, 32);
            this.TVKM.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVKM.Name = "TVKM";
            this.TVKM.Size = new System.Drawing.Size(465, 570);
            this.TVKM.TabIndex = 95;
            this.TVKM.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVKM.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVKMWF_AfterSelect);
            // 
            // label11
            // 
            this.label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label11.Dock = System.Windows.Forms.DockStyle.Top;
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label11.Location = new System.Drawing.Point(0, 0);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Padding = new System.Windows.Forms.Padding(6);
            this.label11.Size = new System.Drawing.Size(465, 32);
            this.label11.TabIndex = 81;
            this.label11.Text = "Alignments";
            // 
            // SpShKM
            // 
            this.SpShKM.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShKM.Location = new System.Drawing.Point(0, 0);
            this.SpShKM.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShKM.Name = "SpShKM";
            this.SpShKM.Size = new System.Drawing.Size(874, 602);
            this.SpShKM.TabIndex = 84;
            this.SpShKM.Text = "spreadsheetControl1";
            this.SpShKM.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShKM_PopupMenuShowing);
            // 
            // tabBaseCH
            // 
            this.tabBaseCH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabBaseCH.Controls.Add(this.SCBCH2);
            this.tabBaseCH.Location = new System.Drawing.Point(4, 22);
            this.tabBaseCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabBaseCH.Name = "tabBaseCH";
            this.tabBaseCH.Padding = new System.Windows.Forms.Padding(6);
            this.tabBaseCH.Size = new System.Drawing.Size(1362, 692);
            this.tabBaseCH.TabIndex = 17;
            this.tabBaseCH.Text = "Base CH";
            this.tabBaseCH.UseVisualStyleBackColor = true;
            // 
            // SCBCH2
            // 
            this.SCBCH2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCBCH2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCBCH2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCBCH2.IsSplitterFixed = true;
            this.SCBCH2.Location = new System.Drawing.Point(6, 6);
            this.SCBCH2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCBCH2.Name = "SCBCH2";
            this.SCBCH2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCBCH2.Panel1
            // 
            this.SCBCH2.Panel1.Controls.Add(this.splitContainer9);
            // 
            // SCBCH2.Panel2
            // 
            this.SCBCH2.Panel2.Controls.Add(this.splitContainer7);
            this.SCBCH2.Size = new System.Drawing.Size(1348, 678);
            this.SCBCH2.SplitterDistance = 69;
            this.SCBCH2.SplitterWidth = 5;
            this.SCBCH2.TabIndex = 85;
            // 
            // splitContainer9
            // 
            this.splitContainer9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer9.IsSplitterFixed = true;
            this.splitContainer9.Location = new System.Drawing.Point(0, 0);
            this.splitContainer9.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer9.Name = "splitContainer9";
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.label8);
            this.splitContainer9.Panel1.Controls.Add(this.btnCHAddSingle);
            this.splitContainer9.Panel1.Controls.Add(this.btnCHSingleDelete);
            this.splitContainer9.Panel1.Controls.Add(this.txtCHMTR);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.splitContainer10);
            this.splitContainer9.Size = new System.Drawing.Size(1348, 69);
            this.splitContainer9.SplitterDistance = 360;
            this.splitContainer9.SplitterWidth = 5;
            this.splitContainer9.TabIndex = 83;
            // 
            // label8
            // 
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label8.Location = new System.Drawing.Point(15, 5);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(75, 20);
            this.label8.TabIndex = 45;
            this.label8.Text = "Single";
            this.label8.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnCHAddSingle
            // 
            this.btnCHAddSingle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCHAddSingle.Location = new System.Drawing.Point(234, 21);
            this.btnCHAddSingle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCHAddSingle.Name = "btnCHAddSingle";
            this.btnCHAddSingle.Size = new System.Drawing.Size(117, 29);
            this.btnCHAddSingle.TabIndex = 35;
            this.btnCHAddSingle.Text = "Add";
            this.btnCHAddSingle.UseVisualStyleBackColor = true;
            this.btnCHAddSingle.Click += new System.EventHandler(this.btnCHAddSingle_Click);
            // 
            // btnCHSingleDelete
            // 
            this.btnCHSingleDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCHSingleDelete.Location = new System.Drawing.Point(110, 21);
            this.btnCHSingleDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCHSingleDelete.Name = "btnCHSingleDelete";
            this.btnCHSingleDelete.Size = new System.Drawing.Size(117, 29);
            this.btnCHSingleDelete.TabIndex = 44;
            this.btnCHSingleDelete.Text = "Delete";
            this.btnCHSingleDelete.UseVisualStyleBackColor = true;
            this.btnCHSingleDelete.Click += new System.EventHandler(this.btnCHSingleDelete_Click);
            // 
            // txtCHMTR
            // 
            this.txtCHMTR.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtCHMTR.Location = new System.Drawing.Point(12, 27);
            this.txtCHMTR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtCHMTR.Name = "txtCHMTR";
            this.txtCHMTR.Size = new System.Drawing.Size(90, 22);
            this.txtCHMTR.TabIndex = 43;
            // 
            // splitContainer10
            // 
            this.splitContainer10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer10.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer10.IsSplitterFixed = true;
            this.splitContainer10.Location = new System.Drawing.Point(0, 0);
            this.splitContainer10.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer10.Name = "splitContainer10";
            // 
            // splitContainer10.Panel1
            // 
            this.splitContainer10.Panel1.Controls.Add(this.btnCHDelete);
            this.splitContainer10.Panel1.Controls.Add(this.btnCHAddRange);
            this.splitContainer10.Panel1.Controls.Add(this.txtCHInterval);
            this.splitContainer10.Panel1.Controls.Add(this.lblInterval);
            this.splitContainer10.Panel1.Controls.Add(this.txtCHMTRFrom);
            this.splitContainer10.Panel1.Controls.Add(this.txtCHMTRTo);
            this.splitContainer10.Panel1.Controls.Add(this.lblCHTo);
            this.splitContainer10.Panel1.Controls.Add(this.lblCHFrom);
            // 
            // splitContainer10.Panel2
            // 
            this.splitContainer10.Panel2.Controls.Add(this.btnBaseCHST);
            this.splitContainer10.Panel2.Controls.Add(this.btnCHRead);
            this.splitContainer10.Panel2.Controls.Add(this.btnCHWrite);
            this.splitContainer10.Size = new System.Drawing.Size(983, 69);
            this.splitContainer10.SplitterDistance = 548;
            this.splitContainer10.SplitterWidth = 5;
            this.splitContainer10.TabIndex = 0;
            // 
            // btnCHDelete
            // 
            this.btnCHDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCHDelete.Location = new System.Drawing.Point(421, 21);
            this.btnCHDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCHDelete.Name = "btnCHDelete";
            this.btnCHDelete.Size = new System.Drawing.Size(117, 29);
            this.btnCHDelete.TabIndex = 52;
            this.btnCHDelete.Text = "Delete";
            this.btnCHDelete.UseVisualStyleBackColor = true;
            this.btnCHDelete.Click += new System.EventHandler(this.btnCHDelete_Click);
            // 
            // btnCHAddRange
            // 
            this.btnCHAddRange.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCHAddRange.Location = new System.Drawing.Point(298, 21);
            this.btnCHAddRange.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCHAddRange.Name = "btnCHAddRange";
            this.btnCHAddRange.Size = new System.Drawing.Size(117, 29);
            this.btnCHAddRange.TabIndex = 36;
            this.btnCHAddRange.Text = "Add";
            this.btnCHAddRange.UseVisualStyleBackColor = true;
            this.btnCHAddRange.Click += new System.EventHandler(this.btnCHAddRange_Click);
            // 
            // txtCHInterval
            // 
            this.txtCHInterval.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtCHInterval.Location = new System.Drawing.Point(200, 27);
            this.txtCHInterval.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtCHInterval.Name = "txtCHInterval";
            this.txtCHInterval.Size = new System.Drawing.Size(90, 22);
            this.txtCHInterval.TabIndex = 46;
            // 
            // lblInterval
            // 
            this.lblInterval.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblInterval.Location = new System.Drawing.Point(202, 5);
            this.lblInterval.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInterval.Name = "lblInterval";
            this.lblInterval.Size = new System.Drawing.Size(47, 21);
            this.lblInterval.TabIndex = 45;
            this.lblInterval.Text = "Inc :";
            this.lblInterval.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // txtCHMTRFrom
            // 
            this.txtCHMTRFrom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtCHMTRFrom.Location = new System.Drawing.Point(4, 27);
            this.txtCHMTRFrom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtCHMTRFrom.Name = "txtCHMTRFrom";
            this.txtCHMTRFrom.Size = new System.Drawing.Size(90, 22);
            this.txtCHMTRFrom.TabIndex = 40;
            // 
            // txtCHMTRTo
            // 
            this.txtCHMTRTo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtCHMTRTo.Location = new System.Drawing.Point(102, 27);
            this.txtCHMTRTo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtCHMTRTo.Name = "txtCHMTRTo";
            this.txtCHMTRTo.Size = new System.Drawing.Size(90, 22);
            this.txtCHMTRTo.TabIndex = 44;
            // 
            // lblCHTo
            // 
            this.lblCHTo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCHTo.Location = new System.Drawing.Point(103, 5);
            this.lblCHTo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCHTo.Name = "lblCHTo";
            this.lblCHTo.Size = new System.Drawing.Size(40, 21);
            this.lblCHTo.TabIndex = 42;
            this.lblCHTo.Text = "To :";
            this.lblCHTo.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblCHFrom
            // 
            this.lblCHFrom.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblCHFrom.Location = new System.Drawing.Point(7, 6);
            this.lblCHFrom.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblCHFrom.Name = "lblCHFrom";
            this.lblCHFrom.Size = new System.Drawing.Size(50, 20);
            this.lblCHFrom.TabIndex = 38;
            this.lblCHFrom.Text = "From :";
            this.lblCHFrom.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnBaseCHST
            // 
            this.btnBaseCHST.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnBaseCHST.Location = new System.Drawing.Point(251, 21);
            this.btnBaseCHST.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBaseCHST.Name = "btnBaseCHST";
            this.btnBaseCHST.Size = new System.Drawing.Size(117, 29);
            this.btnBaseCHST.TabIndex = 83;
            this.btnBaseCHST.Text = "Write";
            this.btnBaseCHST.UseVisualStyleBackColor = true;
            this.btnBaseCHST.Click += new System.EventHandler(this.btnBaseCHST_Click);
            // 
            // btnCHRead
            // 
            this.btnCHRead.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCHRead.Location = new System.Drawing.Point(4, 21);
            this.btnCHRead.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCHRead.Name = "btnCHRead";
            this.btnCHRead.Size = new System.Drawing.Size(117, 29);
            this.btnCHRead.TabIndex = 81;
            this.btnCHRead.Text = "Read";
            this.btnCHRead.UseVisualStyleBackColor = true;
            this.btnCHRead.Click += new System.EventHandler(this.btnCHReadAll_Click);
            // 
            // btnCHWrite
            // 
            this.btnCHWrite.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnCHWrite.Location = new System.Drawing.Point(127, 21);
            this.btnCHWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnCHWrite.Name = "btnCHWrite";
            this.btnCHWrite.Size = new System.Drawing.Size(117, 29);
            this.btnCHWrite.TabIndex = 82;
            this.btnCHWrite.Text = "Write";
            this.btnCHWrite.UseVisualStyleBackColor = true;
            this.btnCHWrite.Click += new System.EventHandler(this.btnCHWriteAll_Click);
            // 
            // splitContainer7
            // 
            this.splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.TVBaseCHWF);
            this.splitContainer7.Panel1.Controls.Add(this.label13);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.SCBCH1);
            this.splitContainer7.Size = new System.Drawing.Size(1348, 604);
            this.splitContainer7.SplitterDistance = 467;
            this.splitContainer7.SplitterWidth = 5;
            this.splitContainer7.TabIndex = 86;
            // 
            // TVBaseCHWF
            // 
            this.TVBaseCHWF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVBaseCHWF.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVBaseCHWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVBaseCHWF.FullRowSelect = true;
            this.TVBaseCHWF.HideSelection = false;
            this.TVBaseCHWF.Location = new System.Drawing.Point(0, 32);
            this.TVBaseCHWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVBaseCHWF.Name = "TVBaseCHWF";
            this.TVBaseCHWF.Size = new System.Drawing.Size(465, 570);
            this.TVBaseCHWF.TabIndex = 84;
            this.TVBaseCHWF.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVBaseCHWF.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVBaseCHWF_AfterSelect);
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.label13.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Padding = new System.Windows.Forms.Padding(6);
            this.label13.Size = new System.Drawing.Size(465, 32);
            this.label13.TabIndex = 85;
            this.label13.Text = "Alignments";
            // 
            // SCBCH1
            // 
            this.SCBCH1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCBCH1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCBCH1.Location = new System.Drawing.Point(0, 0);
            this.SCBCH1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCBCH1.Name = "SCBCH1";
            // 
            // SCBCH1.Panel1
            // 
            this.SCBCH1.Panel1.Controls.Add(this.TVBCHKMNo);
            this.SCBCH1.Panel1.Controls.Add(this.label12);
            // 
            // SCBCH1.Panel2
            // 
            this.SCBCH1.Panel2.Controls.Add(this.SpShBaseCH);
            this.SCBCH1.Size = new System.Drawing.Size(876, 604);
            this.SCBCH1.SplitterDistance = 219;
            this.SCBCH1.SplitterWidth = 5;
            this.SCBCH1.TabIndex = 85;
            // 
            // TVBCHKMNo
            // 
            this.TVBCHKMNo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVBCHKMNo.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVBCHKMNo.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVBCHKMNo.FullRowSelect = true;
            this.TVBCHKMNo.HideSelection = false;
            this.TVBCHKMNo.Location = new System.Drawing.Point(0, 32);
            this.TVBCHKMNo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVBCHKMNo.Name = "TVBCHKMNo";
            this.TVBCHKMNo.Size = new System.Drawing.Size(217, 570);
            this.TVBCHKMNo.TabIndex = 82;
            this.TVBCHKMNo.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVBCHKMNo.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVCH_AfterSelect);
            // 
            // label12
            // 
            this.label12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label12.Dock = System.Windows.Forms.DockStyle.Top;
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label12.Location = new System.Drawing.Point(0, 0);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Padding = new System.Windows.Forms.Padding(6);
            this.label12.Size = new System.Drawing.Size(217, 32);
            this.label12.TabIndex = 83;
            this.label12.Text = "KM Nos";
            // 
            // SpShBaseCH
            // 
            this.SpShBaseCH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShBaseCH.Location = new System.Drawing.Point(0, 0);
            this.SpShBaseCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShBaseCH.Name = "SpShBaseCH";
            this.SpShBaseCH.Size = new System.Drawing.Size(650, 602);
            this.SpShBaseCH.TabIndex = 83;
            this.SpShBaseCH.Text = "spreadsheetControl1";
            this.SpShBaseCH.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShBaseCH_PopupMenuShowing);
            this.SpShBaseCH.Click += new System.EventHandler(this.SpShBaseCH_Click);
            // 
            // tabWorkFront
            // 
            this.tabWorkFront.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabWorkFront.Controls.Add(this.splitContainer6);
            this.tabWorkFront.Location = new System.Drawing.Point(4, 22);
            this.tabWorkFront.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabWorkFront.Name = "tabWorkFront";
            this.tabWorkFront.Padding = new System.Windows.Forms.Padding(6);
            this.tabWorkFront.Size = new System.Drawing.Size(1362, 692);
            this.tabWorkFront.TabIndex = 6;
            this.tabWorkFront.Text = "Work Fronts";
            this.tabWorkFront.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(6, 6);
            this.splitContainer6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.btnWFAddSubGroup);
            this.splitContainer6.Panel1.Controls.Add(this.btnWFWriteFile);
            this.splitContainer6.Panel1.Controls.Add(this.btnWFExit);
            this.splitContainer6.Panel1.Controls.Add(this.btnWFReadFile);
            this.splitContainer6.Panel1.Controls.Add(this.btnWFAdd);
            this.splitContainer6.Panel1.Controls.Add(this.btnWFUpDate);
            this.splitContainer6.Panel1.Controls.Add(this.btnWFDelete);
            this.splitContainer6.Panel1.Controls.Add(this.btnWFUp);
            this.splitContainer6.Panel1.Controls.Add(this.btnWFDown);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.SCWF);
            this.splitContainer6.Size = new System.Drawing.Size(1348, 678);
            this.splitContainer6.SplitterDistance = 69;
            this.splitContainer6.SplitterWidth = 5;
            this.splitContainer6.TabIndex = 100;
            // 
            // btnWFAddSubGroup
            // 
            this.btnWFAddSubGroup.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFAddSubGroup.Location = new System.Drawing.Point(16, 21);
            this.btnWFAddSubGroup.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFAddSubGroup.Name = "btnWFAddSubGroup";
            this.btnWFAddSubGroup.Size = new System.Drawing.Size(145, 29);
            this.btnWFAddSubGroup.TabIndex = 212;
            this.btnWFAddSubGroup.Text = "Add Sub Group";
            this.btnWFAddSubGroup.UseVisualStyleBackColor = true;
            this.btnWFAddSubGroup.Click += new System.EventHandler(this.btnWFAddSubGroup_Click);
            // 
            // btnWFWriteFile
            // 
            this.btnWFWriteFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFWriteFile.Location = new System.Drawing.Point(1086, 21);
            this.btnWFWriteFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFWriteFile.Name = "btnWFWriteFile";
            this.btnWFWriteFile.Size = new System.Drawing.Size(117, 29);
            this.btnWFWriteFile.TabIndex = 85;
            this.btnWFWriteFile.Text = "Write File";
            this.btnWFWriteFile.UseVisualStyleBackColor = true;
            this.btnWFWriteFile.Click += new System.EventHandler(this.btnWFWriteFile_Click);
            // 
            // btnWFExit
            // 
            this.btnWFExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnWFExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFExit.Location = new System.Drawing.Point(1205, 21);
            this.btnWFExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFExit.Name = "btnWFExit";
            this.btnWFExit.Size = new System.Drawing.Size(117, 29);
            this.btnWFExit.TabIndex = 81;
            this.btnWFExit.Text = "E&xit";
            this.btnWFExit.UseVisualStyleBackColor = true;
            this.btnWFExit.Click += new System.EventHandler(this.btnWFExit_Click);
            // 
            // btnWFReadFile
            // 
            this.btnWFReadFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFReadFile.Location = new System.Drawing.Point(962, 21);
            this.btnWFReadFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFReadFile.Name = "btnWFReadFile";
            this.btnWFReadFile.Size = new System.Drawing.Size(117, 29);
            this.btnWFReadFile.TabIndex = 86;
            this.btnWFReadFile.Text = "Read File";
            this.btnWFReadFile.UseVisualStyleBackColor = true;
            this.btnWFReadFile.Click += new System.EventHandler(this.btnWFReadFile_Click);
            // 
            // btnWFAdd
            // 
            this.btnWFAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFAdd.Location = new System.Drawing.Point(169, 21);
            this.btnWFAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFAdd.Name = "btnWFAdd";
            this.btnWFAdd.Size = new System.Drawing.Size(117, 29);
            this.btnWFAdd.TabIndex = 101;
            this.btnWFAdd.Text = "Add";
            this.btnWFAdd.UseVisualStyleBackColor = true;
            this.btnWFAdd.Click += new System.EventHandler(this.btnWFAdd_Click);
            // 
            // btnWFUpDate
            // 
            this.btnWFUpDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFUpDate.Location = new System.Drawing.Point(292, 21);
            this.btnWFUpDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFUpDate.Name = "btnWFUpDate";
            this.btnWFUpDate.Size = new System.Drawing.Size(117, 29);
            this.btnWFUpDate.TabIndex = 80;
            this.btnWFUpDate.Text = "&Update";
            this.btnWFUpDate.UseVisualStyleBackColor = true;
            this.btnWFUpDate.Click += new System.EventHandler(this.btnWFUpDate_Click);
            // 
            // btnWFDelete
            // 
            this.btnWFDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFDelete.Location = new System.Drawing.Point(414, 21);
            this.btnWFDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFDelete.Name = "btnWFDelete";
            this.btnWFDelete.Size = new System.Drawing.Size(117, 29);
            this.btnWFDelete.TabIndex = 77;
            this.btnWFDelete.Text = "&Delete";
            this.btnWFDelete.UseVisualStyleBackColor = true;
            this.btnWFDelete.Click += new System.EventHandler(this.btnWFDelete_Click);
            // 
            // btnWFUp
            // 
            this.btnWFUp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFUp.Location = new System.Drawing.Point(538, 21);
            this.btnWFUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFUp.Name = "btnWFUp";
            this.btnWFUp.Size = new System.Drawing.Size(48, 29);
            this.btnWFUp.TabIndex = 78;
            this.btnWFUp.Text = "/\\";
            this.btnWFUp.UseVisualStyleBackColor = true;
            this.btnWFUp.Click += new System.EventHandler(this.btnWFUp_Click);
            // 
            // btnWFDown
            // 
            this.btnWFDown.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFDown.Location = new System.Drawing.Point(594, 21);
            this.btnWFDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFDown.Name = "btnWFDown";
            this.btnWFDown.Size = new System.Drawing.Size(48, 29);
            this.btnWFDown.TabIndex = 79;
            this.btnWFDown.Text = "\\/";
            this.btnWFDown.UseVisualStyleBackColor = true;
            this.btnWFDown.Click += new System.EventHandler(this.btnWFDown_Click);
            // 
            // SCWF
            // 
            this.SCWF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCWF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCWF.Location = new System.Drawing.Point(0, 0);
            this.SCWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCWF.Name = "SCWF";
            // 
            // SCWF.Panel1
            // 
            this.SCWF.Panel1.Controls.Add(this.TVWF);
            this.SCWF.Panel1.Controls.Add(this.label1);
            // 
            // SCWF.Panel2
            // 
            this.SCWF.Panel2.Controls.Add(this.splitContainer3);
            this.SCWF.Size = new System.Drawing.Size(1348, 604);
            this.SCWF.SplitterDistance = 443;
            this.SCWF.SplitterWidth = 5;
            this.SCWF.TabIndex = 99;
            // 
            // TVWF
            // 
            this.TVWF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWF.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVWF.FullRowSelect = true;
            this.TVWF.HideSelection = false;
            this.TVWF.Location = new System.Drawing.Point(0, 32);
            this.TVWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWF.Name = "TVWF";
            this.TVWF.Size = new System.Drawing.Size(441, 570);
            this.TVWF.TabIndex = 94;
            this.TVWF.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWF.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWF_AfterSelect);
            this.TVWF.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.TVWF_MouseDoubleClick);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(6);
            this.label1.Size = new System.Drawing.Size(441, 32);
            this.label1.TabIndex = 85;
            this.label1.Text = "Alignment-Workfronts";
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.panel1);
            this.splitContainer3.Panel1.Controls.Add(this.txtWFName);
            this.splitContainer3.Panel1.Controls.Add(this.lblWorkFronntDesc);
            this.splitContainer3.Panel1.Controls.Add(this.lblWorkFront);
            this.splitContainer3.Panel1.Controls.Add(this.txtWFDesc);
            this.splitContainer3.Panel1.Controls.Add(this.panel2);
            this.splitContainer3.Size = new System.Drawing.Size(900, 604);
            this.splitContainer3.SplitterDistance = 350;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 98;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.rbtWFNonLin);
            this.panel1.Controls.Add(this.rbtWFIDC);
            this.panel1.Controls.Add(this.rbtWFLin);
            this.panel1.Location = new System.Drawing.Point(20, 330);
            this.panel1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(273, 108);
            this.panel1.TabIndex = 98;
            // 
            // rbtWFNonLin
            // 
            this.rbtWFNonLin.AutoSize = true;
            this.rbtWFNonLin.Location = new System.Drawing.Point(178, 17);
            this.rbtWFNonLin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtWFNonLin.Name = "rbtWFNonLin";
            this.rbtWFNonLin.Size = new System.Drawing.Size(65, 19);
            this.rbtWFNonLin.TabIndex = 100;
            this.rbtWFNonLin.Text = "NonLin";
            this.rbtWFNonLin.UseVisualStyleBackColor = true;
            // 
            // rbtWFIDC
            // 
            this.rbtWFIDC.AutoSize = true;
            this.rbtWFIDC.Location = new System.Drawing.Point(40, 66);
            this.rbtWFIDC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtWFIDC.Name = "rbtWFIDC";
            this.rbtWFIDC.Size = new System.Drawing.Size(46, 19);
            this.rbtWFIDC.TabIndex = 99;
            this.rbtWFIDC.Text = "IDC";
            this.rbtWFIDC.UseVisualStyleBackColor = true;
            // 
            // rbtWFLin
            // 
            this.rbtWFLin.AutoSize = true;
            this.rbtWFLin.Checked = true;
            this.rbtWFLin.Location = new System.Drawing.Point(40, 17);
            this.rbtWFLin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtWFLin.Name = "rbtWFLin";
            this.rbtWFLin.Size = new System.Drawing.Size(60, 19);
            this.rbtWFLin.TabIndex = 98;
            this.rbtWFLin.TabStop = true;
            this.rbtWFLin.Text = "Linear";
            this.rbtWFLin.UseVisualStyleBackColor = true;
            // 
            // txtWFName
            // 
            this.txtWFName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtWFName.Location = new System.Drawing.Point(20, 48);
            this.txtWFName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtWFName.Name = "txtWFName";
            this.txtWFName.Size = new System.Drawing.Size(272, 22);
            this.txtWFName.TabIndex = 95;
            // 
            // lblWorkFronntDesc
            // 
            this.lblWorkFronntDesc.AutoSize = true;
            this.lblWorkFronntDesc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblWorkFronntDesc.Location = new System.Drawing.Point(23, 95);
            this.lblWorkFronntDesc.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWorkFronntDesc.Name = "lblWorkFronntDesc";
            this.lblWorkFronntDesc.Size = new System.Drawing.Size(72, 16);
            this.lblWorkFronntDesc.TabIndex = 88;
            this.lblWorkFronntDesc.Text = "Description";
            this.lblWorkFronntDesc.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblWorkFront
            // 
            this.lblWorkFront.AutoSize = true;
            this.lblWorkFront.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblWorkFront.Location = new System.Drawing.Point(23, 28);
            this.lblWorkFront.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWorkFront.Name = "lblWorkFront";
            this.lblWorkFront.Size = new System.Drawing.Size(41, 16);
            this.lblWorkFront.TabIndex = 86;
            this.lblWorkFront.Text = "Name";
            this.lblWorkFront.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWFDesc
            // 
            this.txtWFDesc.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtWFDesc.Location = new System.Drawing.Point(20, 115);
            this.txtWFDesc.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtWFDesc.Multiline = true;
            this.txtWFDesc.Name = "txtWFDesc";
            this.txtWFDesc.Size = new System.Drawing.Size(272, 108);
            this.txtWFDesc.TabIndex = 96;
            // 
            // panel2
            // 
            this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel2.Controls.Add(this.rbtLeft);
            this.panel2.Controls.Add(this.rbtRight);
            this.panel2.Location = new System.Drawing.Point(20, 252);
            this.panel2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(273, 60);
            this.panel2.TabIndex = 97;
            // 
            // rbtLeft
            // 
            this.rbtLeft.AutoSize = true;
            this.rbtLeft.Location = new System.Drawing.Point(178, 21);
            this.rbtLeft.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtLeft.Name = "rbtLeft";
            this.rbtLeft.Size = new System.Drawing.Size(45, 19);
            this.rbtLeft.TabIndex = 99;
            this.rbtLeft.Text = "Left";
            this.rbtLeft.UseVisualStyleBackColor = true;
            // 
            // rbtRight
            // 
            this.rbtRight.AutoSize = true;
            this.rbtRight.Checked = true;
            this.rbtRight.Location = new System.Drawing.Point(40, 17);
            this.rbtRight.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtRight.Name = "rbtRight";
            this.rbtRight.Size = new System.Drawing.Size(88, 19);
            this.rbtRight.TabIndex = 98;
            this.rbtRight.TabStop = true;
            this.rbtRight.Text = "Right / Both";
            this.rbtRight.UseVisualStyleBackColor = true;
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // frmPrj_AlnWF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1370, 721);
            this.Controls.Add(this.TC);
            this.ForeColor = System.Drawing.Color.Black;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmPrj_AlnWF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Work Fronts - Items";
            this.Load += new System.EventHandler(this.frmKXPrj_WF_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTCS_KeyDown);
            this.TC.ResumeLayout(false);
            this.tabAlignment.ResumeLayout(false);
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).EndInit();
            this.splitContainer11.ResumeLayout(false);
            this.splitContainer12.Panel1.ResumeLayout(false);
            this.splitContainer12.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).EndInit();
            this.splitContainer12.ResumeLayout(false);
            this.splitContainer13.Panel1.ResumeLayout(false);
            this.splitContainer13.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).EndInit();
            this.splitContainer13.ResumeLayout(false);
            this.tabKMs.ResumeLayout(false);
            this.SCKM.Panel1.ResumeLayout(false);
            this.SCKM.Panel1.PerformLayout();
            this.SCKM.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCKM)).EndInit();
            this.SCKM.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.tabBaseCH.ResumeLayout(false);
            this.SCBCH2.Panel1.ResumeLayout(false);
            this.SCBCH2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCBCH2)).EndInit();
            this.SCBCH2.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel1.PerformLayout();
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.splitContainer10.Panel1.ResumeLayout(false);
            this.splitContainer10.Panel1.PerformLayout();
            this.splitContainer10.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).EndInit();
            this.splitContainer10.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.SCBCH1.Panel1.ResumeLayout(false);
            this.SCBCH1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCBCH1)).EndInit();
            this.SCBCH1.ResumeLayout(false);
            this.tabWorkFront.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.SCWF.Panel1.ResumeLayout(false);
            this.SCWF.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCWF)).EndInit();
            this.SCWF.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.ResumeLayout(false);

        }
    }
}
