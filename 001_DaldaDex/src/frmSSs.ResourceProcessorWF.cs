/*
 * Event handlers for a form that maintains named subsets of five kinds: "Item", "Resource",
 * "Processor", "WF" and "BreakCH", each shown in its own tree view. Every database handler builds
 * a fresh SqlConnection from the shared connection string, sets the wait cursor, and passes the
 * open connection, the relevant trees and the kind string to static SSs methods. Its finally block
 * then closes the connection and restores the cursor. Selection trees feed members into subset
 * trees, and the CSV export and import handlers back up and reload whole kinds. Only the import
 * handlers report errors; every other handler discards exceptions silently.
 */
using System;
using System.IO;
using System.Windows.Forms;

using Microsoft.Data.SqlClient;


namespace DaldaDex
{
    public partial class frmSSs : Form
    {
        /// <summary>
        /// Imports item subsets from a CSV file the user picks. The steps run in this order: file
        /// dialog, confirmation form, open, read, tree refill. Each early return still passes
        /// through finally, which closes the connection (doing nothing when it was never opened)
        /// and resets the cursor.
        /// </summary>
        private void btnItemSSRead_Click(object sender, EventArgs e)
        {
            // A new connection is built on every click and closed in finally; no connection is
            // kept on the form between handlers.
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = ("CSV Files (*.CSV) | *.CSV");
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                    return;

                string _Fname = mOpenFile.FileName;
                // The wait cursor is set before the confirmation form is shown, so it stays on
                // while that form is open; finally resets it on every path.
                Cursor = Cursors.WaitCursor;

                //=====Any old data  will be deleted, are you Sure
                string mMess = "All Subsets of Item Will Be Deleted , Do You Wish To Delete";
                string mConfirmation = "DeleteAllSSItem";
                // The constructor assigns mConfirmation through its out parameter, so the literal
                // set just above is replaced by whatever the constructor writes, and that value is
                // what the check below compares.
                var frmMsg = new frmPTMSel_Confirmation(mMess, out mConfirmation);
                frmMsg.ShowDialog();
                frmMsg.Dispose();

                // Any value other than the shared confirmation token ends the handler before the
                // connection opens, so no read is attempted and the database is not touched.
                if (mConfirmation != CQBClasses.GVar.PTM.Sel.Confirmation)
                    return;
                mConPrj.Open();
                // A false return is reported but does not end the handler: the tree is still
                // refilled, so it shows whatever state the read left behind.
                if (!SSs.xReadFileByType(mConPrj, _Fname, "Item"))
                    MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.",
                        CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // The tree is refilled only after the read returns. If the read throws, the catch
                // skips this line and the tree keeps showing what it held before.
                SSs.xPopTV(TVItemSS, "Item");
            }
            catch (Exception ex)
            {
                // Unlike most handlers in this form, failures here reach the user, with the
                // exception text on a second line under the same warning.
                MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.\n" + ex.Message,
                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Double-clicking the item selection tree forwards to btnItemAddMem_Click with the same
        /// sender and arguments; any exception it throws is discarded.
        /// </summary>
        private void TVItemSel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                btnItemAddMem_Click(sender, e);
            }
            catch { }
        }
        
        /// <summary>
        /// Adds a resource subset named by txtResName. A blank or whitespace-only name returns
        /// before the connection opens. A non-blank name is passed as typed, not trimmed, so
        /// leading or trailing spaces reach xAddSSNameClick.
        /// </summary>
        private void btnResAddSS_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (txtResName.Text.Trim() == "")
                    return;

                mConPrj.Open();
                // No xPopTV call follows here, unlike in the delete and group handlers; TVResSS is
                // handed to xAddSSNameClick directly.
                SSs.xAddSSNameClick(mConPrj, TVResSS, txtResName.Text, "Resource");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Renames a resource subset from the text box, with the same blank-name guard and
        /// untrimmed text as the add handler.
        /// </summary>
        private void btnResUpDate_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (txtResName.Text.Trim() == "")
                    return;

                mConPrj.Open();
                SSs.xUpDateSSNameClick(mConPrj, TVResSS, txtResName.Text, "Resource"); ;
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes a resource subset. When xDeleteSS returns false the handler returns without
        /// calling xPopTV, and finally still closes the connection.
        /// </summary>
        private void btnResDeleteSS_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                mConPrj.Open();
                if (!SSs.xDeleteSS(mConPrj, TVResSS, "Resource"))
                    return;

                SSs.xPopTV(TVResSS, "Resource");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Closes the form; an exception from Close is discarded.
        /// </summary>
        private void btnResSSExit_Click(object sender, EventArgs e)
        {
            try
            { Close(); } catch { }
        }

        /// <summary>
        /// Passes the selection tree TVResSel and the subset tree TVResSS to
        /// xAddResourceMemberClick. No kind string is passed here, because the kind is fixed by
        /// which SSs method is called.
        /// </summary>
        private void btnResSSAddMem_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                mConPrj.Open();
                SSs.xAddResourceMemberClick(mConPrj, TVResSel, TVResSS);
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes a resource member after a Yes/No prompt. Answering No returns before the
        /// connection opens. The wait cursor is already set while the prompt is shown and is reset
        /// in finally.
        /// </summary>
        private void btnResSSDelMem_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (MessageBox.Show("Are you sure ? You want to delete",
                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                mConPrj.Open();
                SSs.xDeleteMember(mConPrj, TVResSS, "Resource");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Moves the member up: true is the direction flag for xUpOrDown, and the next handler
        /// passes false. BeginUpdate suspends tree repainting during the change. Because EndUpdate
        /// sits in finally, repainting resumes on every path, including a failed open or a thrown
        /// exception. Without that pairing the tree would stay frozen.
        /// </summary>
        private void btnResSSMoveUpMem_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TVResSS.BeginUpdate();
                mConPrj.Open();
                SSs.xUpOrDown(mConPrj, TVResSS, true, "Resource");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
                TVResSS.EndUpdate();
            }
        }

        /// <summary>
        /// Mirror of the move-up handler with false as the direction flag; the same
        /// BeginUpdate/EndUpdate pairing applies.
        /// </summary>
        private void btnResSSMoveDownMem_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TVResSS.BeginUpdate();
                mConPrj.Open();
                SSs.xUpOrDown(mConPrj, TVResSS, false, "Resource");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
                TVResSS.EndUpdate();
            }
        }
        /// <summary>
        /// Exports resource subsets. Files are backed up with the "281_Resource-SS-" prefix first,
        /// so if BackUpFiles throws, WritetoFileByType never runs. Neither failure is shown. No
        /// connection is opened here.
        /// </summary>
        private void btnResSSWrite_Click(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles("281_Resource-SS-");
                SSs.WritetoFileByType("Resource", true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Resource import, following the same flow as the item import. Only the warning text, the
        /// token literal, the kind string and the tree differ.
        /// </summary>
        private void btnResSSRead_Click(object sender, EventArgs e)
        {

            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = ("CSV Files (*.CSV) | *.CSV");
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                    return;

                string _Fname = mOpenFile.FileName;
                Cursor = Cursors.WaitCursor;

                //=====Any old data  will be deleted, are you Sure
                string mMess = "All Subsets of Resource Will Be Deleted , Do You Wish To Delete"; 
                string mConfirmation = "DeleteAllSSRes";
                var frmMsg = new frmPTMSel_Confirmation(mMess, out mConfirmation);
                frmMsg.ShowDialog();
                frmMsg.Dispose();

                if (mConfirmation != CQBClasses.GVar.PTM.Sel.Confirmation)
                    return;

                // The connection is opened only after the confirmation check passes, so cancelling
                // at either dialog leaves it unopened.
                mConPrj.Open();
                if (!SSs.xReadFileByType(mConPrj, _Fname, "Resource"))
                    MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.",
                        CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                // Runs after both a true and a false read result; only an exception skips it.
                SSs.xPopTV(TVResSS, "Resource");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.\n" + ex.Message,
                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Acts on the selected node of TVResSel, not on the sender. A root (Level 0) or its direct
        /// child (Level 1) is ignored. A grandchild (Level 2) or anything deeper forwards to the
        /// add-member handler.
        /// </summary>
        private void TVResAll_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                if (TVResSel.SelectedNode == null)
                    return;
                if (TVResSel.SelectedNode.Level < 2)
                    return;

                btnResSSAddMem_Click(sender, e);
            }
            catch { } 
        }

        /// <summary>
        /// Adds a group from TVResSel to the resource subsets, then refills TVResSS. A missing
        /// selection or a root node returns before the connection opens. Level 1 is accepted here,
        /// whereas the double-click path needs Level 2.
        /// </summary>
        private void btnResGrpSS_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVResSel.SelectedNode == null)
                    return;
                if (TVResSel.SelectedNode.Level == 0)
                    return;

                mConPrj.Open();
                SSs.xAddItemGrp(mConPrj, TVResSel, TVResSS, "Resource");

                SSs.xPopTV(TVResSS, "Resource");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Hands the subset tree, the selection tree and the name box to xPopInRevSel each time a
        /// subset node is selected. Both nested try blocks discard errors, so selecting a node
        /// never shows a failure.
        /// </summary>
        private void TVResSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                try
                {
                    SSs.xPopInRevSel(TVResSS, TVResSel, txtResName);
                }
                catch { }
            }
            catch { }
        }

        
        /// <summary>
        /// Processor counterpart of the resource add handler: blank names stop before opening, and
        /// the name text is passed untrimmed with the kind string "Processor".
        /// </summary>
        private void btnProcSSAdd_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new (CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (txtProcName.Text.Trim() == "")
                    return;

                mConPrj.Open();
                SSs.xAddSSNameClick(mConPrj, TVProcSS, txtProcName.Text, "Processor");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Renames a processor subset; the same blank-name guard applies before the connection
        /// opens.
        /// </summary>
        private void btnProcUpDate_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (txtProcName.Text.Trim() == "")
                    return;

                mConPrj.Open();
                SSs.xUpDateSSNameClick(mConPrj, TVProcSS, txtProcName.Text, "Processor");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes a processor subset and refills TVProcSS only when xDeleteSS returns true.
        /// </summary>
        private void btnProcSSDelete_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                mConPrj.Open();
                if (!SSs.xDeleteSS(mConPrj, TVProcSS, "Processor"))
                    return;

                SSs.xPopTV(TVProcSS, "Processor");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Closes the form, discarding any exception.
        /// </summary>
        private void btnProcSSExit_Click(object sender, EventArgs e)
        {
            try
            { Close(); } catch { }
        }

        /// <summary>
        /// Adding a processor member goes through xAddProcMemberClick, which takes both trees and
        /// no kind string.
        /// </summary>
        private void btnProcSSAddMem_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                mConPrj.Open();
                SSs.xAddProcMemberClick(mConPrj, TVProcSel, TVProcSS);
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks Yes/No before removing a processor member; No returns with the connection unopened
        /// and the cursor reset by finally.
        /// </summary>
        private void btnProcSSDelMem_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (MessageBox.Show("Are you sure ? You want to delete",
                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                mConPrj.Open();
                SSs.xDeleteMember(mConPrj, TVProcSS, "Processor");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Passes true as the direction flag for processor subsets. Repainting of TVProcSS is
        /// suspended until finally calls EndUpdate.
        /// </summary>
        private void btnProcSSMoveUpMem_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TVProcSS.BeginUpdate();
                mConPrj.Open();
                SSs.xUpOrDown(mConPrj, TVProcSS, true, "Processor");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
                TVProcSS.EndUpdate();
            }
        }

        /// <summary>
        /// Passes false as the direction flag; otherwise identical to the processor move-up
        /// handler.
        /// </summary>
        private void btnProcSSMoveDownMem_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TVProcSS.BeginUpdate();
                mConPrj.Open();
                SSs.xUpOrDown(mConPrj, TVProcSS, false, "Processor");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
                TVProcSS.EndUpdate();
            }
        }
        /// <summary>
        /// Backs up with the "281_Processor-SS-" prefix, then writes the "Processor" kind. A backup
        /// exception skips the write, and both are silent.
        /// </summary>
        private void btnProcSSWrite_Click(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles("281_Processor-SS-");
                SSs.WritetoFileByType("Processor", true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Processor import: confirmation, then a read of the chosen CSV, then a refill of
        /// TVProcSS. Errors and a false result are reported with the same warning as the other
        /// imports.
        /// </summary>
        private void btnProcSSRead_Click(object sender, EventArgs e)
        {

            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = ("CSV Files (*.CSV) | *.CSV");
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                    return;

                string _Fname = mOpenFile.FileName;
                Cursor = Cursors.WaitCursor;

                //=====Any old data  will be deleted, are you Sure
                string mMess = "All Subsets of Processor Will Be Deleted , Do You Wish To Delete";
                string mConfirmation = "DeleteAllSSProcessor";
                var frmMsg = new frmPTMSel_Confirmation(mMess, out mConfirmation);
                frmMsg.ShowDialog();
                frmMsg.Dispose();

                if (mConfirmation != CQBClasses.GVar.PTM.Sel.Confirmation)
                    return;

                // Reached only after the user picked a file and the confirmation token matched.
                mConPrj.Open();
                if (!SSs.xReadFileByType(mConPrj, _Fname, "Processor"))
                    MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.",
                        CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                SSs.xPopTV(TVProcSS, "Processor");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.\n" + ex.Message,
                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Unlike the resource double-click, no level check is done before forwarding to the
        /// add-member handler.
        /// </summary>
        private void TVProcSSAll_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                btnProcSSAddMem_Click(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// Forwards to the delete-member handler, so the user still gets the Yes/No prompt before
        /// anything is removed.
        /// </summary>
        private void TVProcSSSel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                btnProcSSDelMem_Click(sender, e);
            }
            catch { }
        }
        
        /// <summary>
        /// Fills the processor selection tree and name box from the selected subset node; errors
        /// are discarded.
        /// </summary>
        private void TVProcSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SSs.xPopInRevSel(TVProcSS, TVProcSel, txtProcName);
            }
            catch { }
        }
        
        /// <summary>
        /// Group add for processors. A missing selection or a Level 0 node returns early; any
        /// deeper node is passed to xAddItemGrp and the tree is then refilled.
        /// </summary>
        private void btnProcGrpSS_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVProcSel.SelectedNode == null)
                    return;
                if (TVProcSel.SelectedNode.Level == 0)
                    return;

                mConPrj.Open();
                SSs.xAddItemGrp(mConPrj, TVProcSel, TVProcSS, "Processor");

                SSs.xPopTV(TVProcSS, "Processor");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Adds a WF subset named by txtWFLinName, returning early on a blank name. The text is
        /// passed untrimmed.
        /// </summary>
        private void btnWFLinAdd_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new (CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (txtWFLinName.Text.Trim() == "")
                    return;

                mConPrj.Open();
                SSs.xAddSSNameClick(mConPrj, TVWFLinSS, txtWFLinName.Text, "WF");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }


        /// <summary>
        /// Deletes a WF subset; TVWFLinSS is refilled only on a true result from xDeleteSS.
        /// </summary>
        private void btnWFLinDelete_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                mConPrj.Open();
                if (!SSs.xDeleteSS(mConPrj, TVWFLinSS, "WF"))
                    return;

                SSs.xPopTV(TVWFLinSS, "WF");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Closes the form, discarding any exception.
        /// </summary>
        private void btnWFLinSSExit_Click(object sender, EventArgs e)
        {
            try
            { Close(); } catch { }
        }

        /// <summary>
        /// WF members are added through xAddWFMemberClick with the selection tree TVWFLinSel and
        /// the subset tree TVWFLinSS.
        /// </summary>
        private void btnWFLinSSAddMem_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                mConPrj.Open();
                SSs.xAddWFMemberClick(mConPrj, TVWFLinSel, TVWFLinSS);
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Prompts Yes/No before deleting a WF member; No returns before the connection opens.
        /// </summary>
        private void btnWFLinSSDelMem_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (MessageBox.Show("Are you sure ? You want to delete",
                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                mConPrj.Open();
                SSs.xDeleteMember(mConPrj, TVWFLinSS, "WF");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Passes true as the direction flag for WF subsets, with repainting suspended until
        /// finally.
        /// </summary>
        private void btnWFLinSSMoveUpMem_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TVWFLinSS.BeginUpdate();
                mConPrj.Open();
                SSs.xUpOrDown(mConPrj, TVWFLinSS, true, "WF");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
                TVWFLinSS.EndUpdate();
            }
        }

        /// <summary>
        /// Passes false as the direction flag; BeginUpdate and EndUpdate are paired in the same way
        /// as in the move-up handler.
        /// </summary>
        private void btnWFLinSSMoveDownMem_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TVWFLinSS.BeginUpdate();
                mConPrj.Open();
                SSs.xUpOrDown(mConPrj, TVWFLinSS, false, "WF");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
                TVWFLinSS.EndUpdate();
            }
        }
        /// <summary>
        /// Backs up with the "281_WF-SS-" prefix before writing the "WF" kind; a backup exception
        /// skips the write.
        /// </summary>
        private void btnWFLinSSWrite_Click(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.BackUpFiles("281_WF-SS-");
                SSs.WritetoFileByType("WF", true);
            }
            catch
            {
            }
        }
        /// <summary>
        /// WF import, using the same flow as the other imports.
        /// </summary>
        private void btnWFLinSSRead_Click(object sender, EventArgs e)
        {

            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = ("CSV Files (*.CSV) | *.CSV");
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                    return;

                string _Fname = mOpenFile.FileName;

                //=====Any old data  will be deleted, are you Sure
                string mMess = "All Subsets of Workfront Will Be Deleted , Do You Wish To Delete";
                string mConfirmation = "DeleteAllSSWF";
                var frmMsg = new frmPTMSel_Confirmation(mMess, out mConfirmation);
                frmMsg.ShowDialog();
                frmMsg.Dispose();

                if (mConfirmation != CQBClasses.GVar.PTM.Sel.Confirmation)
                    return;

                // Here the wait cursor is set only after the confirmation passes, so the file
                // dialog and the confirmation form run with the normal cursor. Finally resets it
                // either way.
                Cursor = Cursors.WaitCursor;
                mConPrj.Open();
                if (!SSs.xReadFileByType(mConPrj, _Fname, "WF"))
                    MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.",
                        CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);

                SSs.xPopTV(TVWFLinSS, "WF");
            }
            catch (Exception ex)
            {
                MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.\n" + ex.Message,
                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }
        
        /// <summary>
        /// Forwards to the WF add-member handler with no check on the selected node.
        /// </summary>
        private void TVWFLinSSAll_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                btnWFLinSSAddMem_Click(sender, e);
            }
            catch { } 
        }

        /// <summary>
        /// Renames a WF subset; a blank name returns before the connection opens.
        /// </summary>
        private void btnWFLinUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (txtWFLinName.Text.Trim() == "")
                    return;

                mConPrj.Open();
                SSs.xUpDateSSNameClick(mConPrj, TVWFLinSS, txtWFLinName.Text, "WF");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Selecting a WF subset node fills TVWFLinSel and txtWFLinName through xPopInRevSel;
        /// errors are discarded.
        /// </summary>
        private void TVWFLinSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SSs.xPopInRevSel(TVWFLinSS, TVWFLinSel, txtWFLinName);
            }
            catch { }
        }

        /// <summary>
        /// Forwards to btnSSAddMember_Click with the same sender and arguments; any exception is
        /// discarded.
        /// </summary>
        private void TVSSSel_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                btnSSAddMember_Click(sender, e);
            }
            catch { }
        }
        
        /// <summary>
        /// Adds a "BreakCH" subset named by txtBCHSSName; a blank or whitespace-only name returns
        /// first.
        /// </summary>
        private void btnBCHSSAdd_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (txtBCHSSName.Text.Trim() == "")
                    return;

                mConPrj.Open();
                SSs.xAddSSNameClick(mConPrj, TVBCHSS, txtBCHSSName.Text, "BreakCH");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes a BreakCH subset and refills TVBCHSS only when xDeleteSS returns true.
        /// </summary>
        private void btnBCHSSDeleteSS_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                mConPrj.Open();
                if (!SSs.xDeleteSS(mConPrj, TVBCHSS, "BreakCH"))
                    return;

                SSs.xPopTV(TVBCHSS, "BreakCH");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Closes the form, discarding any exception.
        /// </summary>
        private void btnBCHSSExit_Click(object sender, EventArgs e)
        {
            try
            { Close(); } catch { }
        }
        
        /// <summary>
        /// Forwards to the BreakCH add-member handler with no level check.
        /// </summary>
        private void TVBCHSSAll_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                btnBCHSSAddMem_Click(sender, e);
            }
            catch { }
        }

        /// <summary>
        /// BreakCH members are added through xAddBreakChMemberClick with the selection tree
        /// TVBCHSel and the subset tree TVBCHSS. The tree is not refilled afterwards.
        /// </summary>
        private void btnBCHSSAddMem_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                mConPrj.Open();
                SSs.xAddBreakChMemberClick(mConPrj, TVBCHSel, TVBCHSS);
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Asks Yes/No before removing a BreakCH member. No returns with the connection unopened,
        /// and finally restores the cursor.
        /// </summary>
        private void btnBCHSSDelMem_Click(object sender, EventArgs e)
        {
            SqlConnection mConPrj = new(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;

            try
            {
                if (MessageBox.Show("Are you sure ? You want to delete",
                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                    return;
                mConPrj.Open();
                SSs.xDeleteMember(mConPrj, TVBCHSS, "BreakCH");
            }
            catch
            {
            }
            finally
            {
                mConPrj.Close();
                Cursor = Cursors.Default;
            }
        }

    }
}
