/*
 * Handles the button, tree and list events of frmSSs for the BreakCH, RTForms, Structure, SubSet,
 * WFItem and Resource subset types, and loads and saves the read/write spreadsheet. Most database
 * handlers share one shape: create a SqlConnection from GVar.ConnString.CQPrj, show the wait
 * cursor, open the connection, hand the work to a static SSs method with the relevant TreeView and
 * SSType, then close the connection and restore the cursor in finally. Each type uses a subset
 * tree (TV...SS) and a second tree (TV...Sel) that is passed alongside it when members are added
 * and refreshed when a subset node is selected. Importers ask for confirmation through
 * frmPTMSel_Confirmation before reading a CSV and most rebuild the subset tree afterward.
 * Exporters back up files under a type-specific prefix before writing.
 */
using DrareRel;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
namespace DaldaDex
{
    public partial class frmSSs : Form
    {
        /// <summary>
        /// Asks SSs.xUpOrDown to move within TVBCHSS in the upward direction (true). BeginUpdate
        /// holds off repainting while nodes change, and EndUpdate sits in finally so the tree
        /// repaints even when the move throws.
        /// </summary>
        private void btnBCHSSMoveUpMem_Click(object sender, EventArgs e)
        {
            // The connection is created before try so that finally can always reach it; closing a
            // SqlConnection that never opened does not throw, which matters when BeginUpdate or
            // Open fails first.
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TVBCHSS.BeginUpdate();
                lConn.Open();
                SSs.xUpOrDown(lConn, TVBCHSS, true, "BreakCH");
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
                TVBCHSS.EndUpdate();
            }
        }

        /// <summary>
        /// Same as the move-up handler except that false selects the downward direction.
        /// </summary>
        private void btnBCHSSMoveDownMem_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TVBCHSS.BeginUpdate();
                lConn.Open();
                SSs.xUpOrDown(lConn, TVBCHSS, false, "BreakCH");
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
                TVBCHSS.EndUpdate();
            }
        }

        /// <summary>
        /// Backs up existing files under the "281_BreakCH-SS-" prefix first, then writes the
        /// BreakCH subsets through SSs.WritetoFileByType; if the backup throws, the write never
        /// runs. No connection is opened here.
        /// </summary>
        private void btnBCHSSWrite_Click(object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles("281_BreakCH-SS-");
                SSs.WritetoFileByType(GVar.PTM.SSType.BreakCH, true);
            }
            catch { }
        }

        /// <summary>
        /// Imports BreakCH subsets from a user-chosen CSV. The order is file dialog, then
        /// confirmation, then wait cursor and connection, so the user can back out at either dialog
        /// before the database is touched.
        /// </summary>
        private void btnBCHSSRead_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                // Cancel returns at once; finally still runs, closing the unopened connection and
                // resetting the cursor.
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;
                string lFileName = mOpenFile.FileName;
                string lMessage1 = "All Subsets of BreakCH Will Be Deleted , Do You Wish To Delete";
                string lConfirmAns = "DeleteAllSSBreakCH";
                // The starting value of lConfirmAns is always replaced, because an out argument
                // must be assigned by the constructor; only the confirmation form decides the
                // answer.
                frmPTMSel_Confirmation frmSel = new frmPTMSel_Confirmation(lMessage1, out lConfirmAns);
                frmSel.ShowDialog();
                frmSel.Dispose();

                // Any answer other than GVar.PTM.Sel.Confirmation ends the import here, after the
                // form is disposed and before the connection opens.
                if (lConfirmAns != GVar.PTM.Sel.Confirmation) return;

                Cursor = Cursors.WaitCursor;
                lConn.Open();

                // The same file is read twice over the same open connection, first as Item and
                // then as BreakCH; a false result from the first pass shows the error but does not
                // stop the second pass.
                if (!SSs.xReadFileByType(lConn, lFileName, GVar.PTM.SSType.Item))
                    MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.",
                        CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                if (!SSs.xReadFileByType(lConn, lFileName, GVar.PTM.SSType.BreakCH))
                    MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.",
                        CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The tree is rebuilt whether or not either read returned false.
                SSs.xPopTV(TVBCHSS, GVar.PTM.SSType.BreakCH);

            }
            catch (Exception ex)
            {
                // Exceptions from the dialogs, the connection or either read end up here, with the
                // exception text appended to the same warning.
                MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.\n" + ex.Message,
                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Passes TVBCHSS, TVBCHSel and txtBCHSSName to SSs.xPopInRevSel whenever a node in the
        /// BreakCH subset tree is selected.
        /// </summary>
        private void TVBCHSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SSs.xPopInRevSel(TVBCHSS, TVBCHSel, txtBCHSSName);
            }
            catch { }
        }

        /// <summary>
        /// Creates an RTForms subset named by txtRTDefSSName through SSs.xAddSSNameClick, which
        /// also receives TVRTDefSS.
        /// </summary>
        private void btnRTDefSSAdd_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // A blank or whitespace-only name returns before the connection opens; the check
                // trims, but the untrimmed text is what gets passed on.
                if (txtRTDefSSName.Text.Trim() == "") return;
                lConn.Open();
                SSs.xAddSSNameClick(lConn, TVRTDefSS, txtRTDefSSName.Text, GVar.PTM.SSType.RTForms);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes the subset selected in TVRTDefSS. The tree is rebuilt with xPopTV only when
        /// xDeleteSS returns true; a false result leaves the tree as it was.
        /// </summary>
        private void btnRTDefSSDelete_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                lConn.Open();
                if (!SSs.xDeleteSS(lConn, TVRTDefSS, GVar.PTM.SSType.RTForms)) return;
                SSs.xPopTV(TVRTDefSS, GVar.PTM.SSType.RTForms);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Closes the form; the Exit buttons of the other types do the same.
        /// </summary>
        private void btnRTDefSSExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Adds a member to the RTForms subset through SSs.xAddRTFormsMemberClick; note that the
        /// selection tree TVRTDefSel is passed before the subset tree TVRTDefSS.
        /// </summary>
        private void btnRTDefSSAddMem_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                lConn.Open();
                SSs.xAddRTFormsMemberClick(lConn, TVRTDefSel, TVRTDefSS);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnRTDefSSDelMem_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // The Yes/No prompt comes before the connection opens, so answering No leaves the
                // database untouched.
                if (MessageBox.Show("Are you sure ? You want to delete", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                lConn.Open();
                SSs.xDeleteMember(lConn, TVRTDefSS, GVar.PTM.SSType.RTForms);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Same move pattern for RTForms, passing the SSType constant with the upward flag.
        /// </summary>
        private void btnRTDefSSMoveUpMem_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TVRTDefSS.BeginUpdate();
                lConn.Open();
                SSs.xUpOrDown(lConn, TVRTDefSS, true, GVar.PTM.SSType.RTForms);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
                TVRTDefSS.EndUpdate();
            }
        }

        /// <summary>
        /// Downward counterpart of the RTForms move handler.
        /// </summary>
        private void btnRTDefSSMoveDownMem_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TVRTDefSS.BeginUpdate();
                lConn.Open();
                SSs.xUpOrDown(lConn, TVRTDefSS, false, GVar.PTM.SSType.RTForms);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
                TVRTDefSS.EndUpdate();
            }
        }

        /// <summary>
        /// Passes the subset tree first and the selection tree second to xAddGrp3, the reverse of
        /// the add-member handler's order.
        /// </summary>
        private void btnRTDefSSAddAll_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                lConn.Open();
                SSs.xAddGrp3(lConn, TVRTDefSS, TVRTDefSel, GVar.PTM.SSType.RTForms);
                // IsDirty is set only when xAddGrp3 returns normally; an exception skips straight
                // to catch and leaves the flag as it was.
                GVar.Misc.IsDirty = true;
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnRTDefSSWrite_Click(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Imports RTForms subsets from a CSV after confirmation; here the wait cursor is set
        /// before either dialog opens.
        /// </summary>
        private void btnRTDefSSRead_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;
                string lFileName = mOpenFile.FileName;
                string lMessage1 = "All Subsets of RT Def SS Will Be Deleted , Do You Wish To Delete";
                // As in the other importers, this starting value is overwritten by the out
                // argument of frmPTMSel_Confirmation.
                string lConfirmAns = GVar.PTM.Sel.DeleteAllSSItem;
                frmPTMSel_Confirmation frmSel = new frmPTMSel_Confirmation(lMessage1, out lConfirmAns);
                frmSel.ShowDialog();
                frmSel.Dispose();

                if (lConfirmAns != GVar.PTM.Sel.Confirmation) return;

                lConn.Open();
                // A false result only shows the error; the finally block still closes the
                // connection and restores the cursor.
                if (!SSs.xReadFileByType(lConn, lFileName, GVar.PTM.SSType.RTForms))
                    MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.",
                        CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.\n" + ex.Message,
                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Double-clicking this tree does the same as the RTForms add-member button, forwarding its
        /// own sender and mouse arguments.
        /// </summary>
        private void TVRTDefSSAll_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                btnRTDefSSAddMem_Click(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// Same refresh as the BreakCH tree, using the RTForms trees and name box.
        /// </summary>
        private void TVRTDefSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SSs.xPopInRevSel(TVRTDefSS, TVRTDefSel, txtRTDefSSName);
            }
            catch { }
        }

        /// <summary>
        /// Structure counterpart of the add handler: a non-blank txtSTRName creates a Structure
        /// subset through SSs.xAddSSNameClick on TVStrSS.
        /// </summary>
        private void btnSTRSSAdd_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (txtSTRName.Text.Trim() == "") return;
                lConn.Open();
                SSs.xAddSSNameClick(lConn, TVStrSS, txtSTRName.Text, GVar.PTM.SSType.Structure);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes the selected Structure subset; TVStrSS is rebuilt only when xDeleteSS returns
        /// true.
        /// </summary>
        private void btnSTRSSDelete_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                lConn.Open();
                if (!SSs.xDeleteSS(lConn, TVStrSS, GVar.PTM.SSType.Structure)) return;
                SSs.xPopTV(TVStrSS, GVar.PTM.SSType.Structure);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnSTRSSExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// Double-click forwards to the Structure add-member handler with the same arguments.
        /// </summary>
        private void TVSTRSSAll_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                btnSTRSSAddMember_Click(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// Adds a member through SSs.xAddSTMemberClick, passing the selection tree TVStrSel first
        /// and the subset tree TVStrSS second.
        /// </summary>
        private void btnSTRSSAddMember_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                lConn.Open();

                SSs.xAddSTMemberClick(lConn, TVStrSel, TVStrSS);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks for Yes/No confirmation before opening the connection, then removes the selected
        /// Structure member through SSs.xDeleteMember.
        /// </summary>
        private void btnSTRSSDeleteMember_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (MessageBox.Show("Are you sure ? You want to delete", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                lConn.Open();
                SSs.xDeleteMember(lConn, TVStrSS, GVar.PTM.SSType.Structure);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves within TVStrSS upward (true), with repainting suspended until finally.
        /// </summary>
        private void btnSTRSSMoveUp_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TVStrSS.BeginUpdate();
                lConn.Open();
                SSs.xUpOrDown(lConn, TVStrSS, true, GVar.PTM.SSType.Structure);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
                TVStrSS.EndUpdate();
            }
        }

        /// <summary>
        /// Downward counterpart for the Structure tree.
        /// </summary>
        private void btnSTRSSMoveDown_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TVStrSS.BeginUpdate();
                lConn.Open();
                SSs.xUpOrDown(lConn, TVStrSS, false, GVar.PTM.SSType.Structure);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
                TVStrSS.EndUpdate();
            }
        }

        /// <summary>
        /// Backs up under "281_Structure-SS-" before writing Structure subsets; a throwing backup
        /// stops the write.
        /// </summary>
        private void btnSTRSSWrite_Click(object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles("281_Structure-SS-");
                SSs.WritetoFileByType(GVar.PTM.SSType.Structure, true);
            }
            catch { }
        }

        /// <summary>
        /// Imports Structure subsets after the file dialog and confirmation, then rebuilds TVStrSS
        /// whether or not the read returned false.
        /// </summary>
        private void btnSTRSSRead_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;
                string lFileName = mOpenFile.FileName;
                string lMessage1 = "All Subsets of Structure Will Be Deleted , Do You Wish To Delete";
                // Overwritten by the out argument below; only the form's answer is compared.
                string lConfirmAns = GVar.PTM.Sel.DeleteAllSSStructure;
                frmPTMSel_Confirmation frmSel = new frmPTMSel_Confirmation(lMessage1, out lConfirmAns);
                frmSel.ShowDialog();
                frmSel.Dispose();

                if (lConfirmAns != GVar.PTM.Sel.Confirmation) return;

                lConn.Open();
                if (!SSs.xReadFileByType(lConn, lFileName, GVar.PTM.SSType.Structure))
                    MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.",
                        CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                SSs.xPopTV(TVStrSS, GVar.PTM.SSType.Structure);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.\n" + ex.Message,
                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }



        /// <summary>
        /// Uses SSs.xPopInRevST rather than xPopInRevSel, the only tree-selection handler in this
        /// class that does so.
        /// </summary>
        private void TVStrSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                try
                {
                    SSs.xPopInRevST(TVStrSS, TVStrSel, txtSTRName);
                }
                catch { }
            }
            catch { }
        }

        /// <summary>
        /// SelectedIndex of -1 means nothing is chosen, so nothing is drawn; otherwise the chosen
        /// item's text is the type key handed to SSs.xPopWSByType, which fills the spreadsheet
        /// document of SPSCS.
        /// </summary>
        private void lstReadWriteTypes_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (lstReadWriteTypes.SelectedIndex == -1) return;
                string lSSType = lstReadWriteTypes.Text;
                SSs.xPopWSByType(SPSCS.Document, lSSType);
            }
            catch { }
        }



        /// <summary>
        /// Adds to a Resource subset the direct children of the resource selected in TVResSel. The
        /// node must sit at Level 2, two levels below a root, and its Name is used as the resource
        /// ID while its Text becomes the subset name.
        /// </summary>
        private void btnResComp_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // Both no selection and a node at any other level get the same prompt and return
                // before the connection opens.
                if (TVResSel.SelectedNode == null || TVResSel.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Select Resource");
                    return;
                }
                string xResID = TVResSel.SelectedNode.Name;
                // Keeps the compositions whose xPResID equals the selected ID and takes their
                // distinct xPCompName values; for example, rows named A, A and B give [A, B].
                List<string> xCResIDs = ResCompositions.xGetList().FindAll(p => p.xPResID == xResID).Select(p => p.xPCompName).Distinct().ToList();
                List<string> lLstChilds = new List<string>();
                // Each distinct component name yields its own list of direct children, appended in
                // order. AddRange keeps repeats, so if A gives [c1, c2] and B gives [c2] the
                // combined list is [c1, c2, c2].
                for (int i = 0; i < xCResIDs.Count; i++)
                {
                    lLstChilds.AddRange(ResCompositions.xGetLstCResDirect(xResID, xCResIDs[i]));
                }
                string lSubSetName = TVResSel.SelectedNode.Text;
                // The connection opens only after the child list is built, so the lookups above
                // run without it.
                lConn.Open();
                SSs.xAddLstMembersToSubSet(lConn, lSubSetName, lLstChilds, GVar.PTM.SSType.Resource);
                // Rebuilds the Resource subset tree TVResSS, not the selection tree, so the added
                // members appear.
                SSs.xPopTV(TVResSS, GVar.PTM.SSType.Resource);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the spreadsheet under a name built by plain concatenation of GVar.Path.DataFile,
        /// the selected type and "-Subset.xls"; for type "Item" the name ends in "Item-Subset.xls",
        /// and the folder path must already end with a separator. Process.Start then opens the
        /// saved file.
        /// </summary>
        private void btnReadWriteSaveFile_Click(object sender, EventArgs e)
        {
            try
            {

                if (lstReadWriteTypes.SelectedIndex == -1) return;
                string lSSType = lstReadWriteTypes.Text;
                string lFileName = GVar.Path.DataFile + lSSType + "-Subset.xls";
                SPSCS.Document.SaveDocument(lFileName);
                System.Diagnostics.Process.Start(lFileName);

            }
            catch { }
        }

        /// <summary>
        /// Still requires a type in lstReadWriteTypes, then lets the user pick a file of any
        /// extension and loads it into SPSCS through PTMFunctions.OpenFile.
        /// </summary>
        private void btnReadWriteOpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                if (lstReadWriteTypes.SelectedIndex == -1) return;
                string lSSType = lstReadWriteTypes.Text;
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "All Files (*.*) | *.*";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;
                string lFileName = mOpenFile.FileName;
                string lFileExt = System.IO.Path.GetExtension(lFileName);
                PTMFunctions.OpenFile(lFileName, SPSCS);
            }
            catch { }
        }

        private void btnDeleteGarbage_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
            }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }
        #region Sub Set

        /// <summary>
        /// Adds a member to the SubSet tree through SSs.xAddSubSetMemberClick, passing the
        /// selection tree TVSSSel first and the subset tree TVSSSS second.
        /// </summary>
        private void btnSSAddMember_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                lConn.Open();
                SSs.xAddSubSetMemberClick(lConn, TVSSSel, TVSSSS);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Creates a SubSet subset from a non-blank txtSSName; the check trims, but the raw text is
        /// sent.
        /// </summary>
        private void btnSSAdd_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (txtSSName.Text.Trim() == "") return;
                lConn.Open();
                SSs.xAddSSNameClick(lConn, TVSSSS, txtSSName.Text, GVar.PTM.SSType.SubSet);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Sends the non-blank txtSSName to SSs.xUpDateSSNameClick with TVSSSS. It is the only
        /// handler here that calls it, and it uses the same trimmed check with untrimmed text as
        /// the add handler.
        /// </summary>
        private void btnSSUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (txtSSName.Text.Trim() == "") return;
                lConn.Open();
                SSs.xUpDateSSNameClick(lConn, TVSSSS, txtSSName.Text, GVar.PTM.SSType.SubSet);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes the selected SubSet subset; TVSSSS is rebuilt only when xDeleteSS returns true.
        /// </summary>
        private void btnSSDelSS_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                lConn.Open();
                if (!SSs.xDeleteSS(lConn, TVSSSS, GVar.PTM.SSType.SubSet)) return;
                SSs.xPopTV(TVSSSS, GVar.PTM.SSType.SubSet);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnSSExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch { }
        }

        /// <summary>
        /// The confirmation precedes opening the connection, so No touches nothing.
        /// </summary>
        private void btnSSRemoveMember_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (MessageBox.Show("Are you sure ? You want to delete", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }
                lConn.Open();
                SSs.xDeleteMember(lConn, TVSSSS, GVar.PTM.SSType.SubSet);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves within TVSSSS upward (true), with EndUpdate in finally so repainting always
        /// resumes.
        /// </summary>
        private void btnSSMoveUpMember_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TVSSSS.BeginUpdate();
                lConn.Open();
                SSs.xUpOrDown(lConn, TVSSSS, true, GVar.PTM.SSType.SubSet);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
                TVSSSS.EndUpdate();
            }
        }

        /// <summary>
        /// Downward counterpart for the SubSet tree.
        /// </summary>
        private void btnSSMoveDownMember_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TVSSSS.BeginUpdate();
                lConn.Open();
                SSs.xUpOrDown(lConn, TVSSSS, false, GVar.PTM.SSType.SubSet);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
                TVSSSS.EndUpdate();
            }
        }

        /// <summary>
        /// Backs up under "281_SubSet-SS-" before writing SubSet subsets; no connection is needed.
        /// </summary>
        private void btnSSWriteMember_Click(object sender, EventArgs e)
        {

            try
            {
                BCFunctions.BackUpFiles("281_SubSet-SS-");
                SSs.WritetoFileByType(GVar.PTM.SSType.SubSet, true);
            }
            catch { }
        }

        /// <summary>
        /// Imports SubSet subsets. The wait cursor is set after the file dialog but before the
        /// confirmation form, and finally resets it on every exit path, including a declined
        /// confirmation.
        /// </summary>
        private void btnSSReadMember_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;
                string lFileName = mOpenFile.FileName;
                Cursor = Cursors.WaitCursor;

                string lMessage1 = "All Subsets of Item Will Be Deleted , Do You Wish To Delete";
                string lConfirmAns = GVar.PTM.Sel.DeleteAllSSItem;
                frmPTMSel_Confirmation frmSel = new frmPTMSel_Confirmation(lMessage1, out lConfirmAns);
                frmSel.ShowDialog();
                frmSel.Dispose();

                if (lConfirmAns != GVar.PTM.Sel.Confirmation) return;


                lConn.Open();
                if (!SSs.xReadFileByType(lConn, lFileName, GVar.PTM.SSType.SubSet))
                    MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.",
                        CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Rebuilds TVSSSS whether or not the read returned false.
                SSs.xPopTV(TVSSSS, GVar.PTM.SSType.SubSet);

            }
            catch (Exception ex)
            {
                MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.\n" + ex.Message,
                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Refreshes TVSSSel and txtSSName from the node selected in TVSSSS through
        /// SSs.xPopInRevSel.
        /// </summary>
        private void TVSSSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SSs.xPopInRevSel(TVSSSS, TVSSSel, txtSSName);
            }
            catch { }
        }
        #endregion

        #region WF Item
        /// <summary>
        /// Creates a WFItem subset from a non-blank txtWFItemName through SSs.xAddSSNameClick on
        /// TVWFItemSS.
        /// </summary>
        private void btnWFItemAdd_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (txtWFItemName.Text.Trim() == "") return;
                lConn.Open();
                SSs.xAddSSNameClick(lConn, TVWFItemSS, txtWFItemName.Text, GVar.PTM.SSType.WFItem);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes the selected WFItem subset; TVWFItemSS is rebuilt only when xDeleteSS returns
        /// true.
        /// </summary>
        private void btnWFItemDelete_Click(object sender, EventArgs e)
        {
            SqlConnection lConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                lConn.Open();
                if (!SSs.xDeleteSS(lConn, TVWFItemSS, GVar.PTM.SSType.WFItem)) return;
                SSs.xPopTV(TVWFItemSS, GVar.PTM.SSType.WFItem);
            }
            catch { }
            finally
            {
                lConn.Close();
                Cursor = Cursors.Default;
            }
        }
        #endregion
    }
}
