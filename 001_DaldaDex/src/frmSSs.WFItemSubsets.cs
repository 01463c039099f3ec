/*
 * Event handlers for the subset tab of frmSSs, which maintain WFItem and Structure subsets stored
 * in the CQPrj database and shown in tree views. Most database handlers share one pattern: create
 * a connection from GVar.ConnString.CQPrj, show the wait cursor, open the connection, hand it and
 * the relevant trees to a static SSs method, then close it and restore the cursor in finally.
 * TVWFItemSS lists the subsets and TVWFItemSel the items that can be added to them, and selecting
 * a subset refills the item side. A CSV import replaces the subsets and then rebuilds TVWFItemSS
 * from the database.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmSSs : Form
    {
        /// <summary>
        /// Works on the TVWFLinSel and TVWFLinSS trees with the "WF" type, not on the WFItem trees
        /// that the other handlers here use.
        /// </summary>
        private void btnWFItemSSAddMem_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                sqlConnection.Open();
                SSs.xAddMemberClick(sqlConnection, TVWFLinSel, TVWFLinSS, "WF");
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnWFItemUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // A blank or whitespace-only name returns before the connection is opened. The
                // finally block still runs, and Close on a SqlConnection that was never opened
                // does nothing.
                if (txtWFItemName.Text.Trim() == "")
                {
                    return;
                }
                sqlConnection.Open();
                // The untrimmed text is passed, so leading or trailing spaces reach the stored
                // name.
                SSs.xUpDateSSNameClick(sqlConnection, TVWFItemSS, txtWFItemName.Text, "WFItem");
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnWFItemExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }

        private void TVWFItemSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Fills TVWFItemSel and txtWFItemName from the subset now selected in TVWFItemSS,
                // so the name box holds the value that btnWFItemUpdate later saves.
                SSs.xPopInRevWFItem(TVWFItemSS, TVWFItemSel, txtWFItemName);
            }
            catch
            {
            }
        }

        private void btnWFItemAddMem_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                sqlConnection.Open();
                SSs.xAddWFItemMemberClick(sqlConnection, TVWFItemSel, TVWFItemSS);
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnWFItemRemoveMem_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // Answering No returns before any connection is opened, so nothing is deleted.
                if (MessageBox.Show("Are you sure ? You want to delete", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.No)
                {
                    return;
                }
                sqlConnection.Open();
                SSs.xDeleteMember(sqlConnection, TVWFItemSS, "WFItem");
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        private void btnWFItemMoveUp_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                // Redraw stays suspended while nodes are reordered. EndUpdate sits in finally so
                // the tree repaints again even when xUpOrDown throws. The boolean picks the
                // direction: true moves up, false moves down.
                TVWFItemSS.BeginUpdate();
                sqlConnection.Open();
                SSs.xUpOrDown(sqlConnection, TVWFItemSS, true, "WFItem");
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
                Cursor = Cursors.Default;
                TVWFItemSS.EndUpdate();
            }
        }

        private void btnWFItemMoveDown_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                TVWFItemSS.BeginUpdate();
                sqlConnection.Open();
                SSs.xUpOrDown(sqlConnection, TVWFItemSS, false, "WFItem");
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
                Cursor = Cursors.Default;
                TVWFItemSS.EndUpdate();
            }
        }

        private void btnWFItemWrite_Click(object sender, EventArgs e)
        {
            try
            {
                // The backup is taken before the write, so the earlier files remain even if
                // WritetoFileByType fails. No connection is opened in this handler.
                BCFunctions.BackUpFiles("281_WFItem-SS-");
                SSs.WritetoFileByType("WFItem", true);
            }
            catch
            {
            }
        }

        private void btnWFItemRead_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";
                // Cancelling the file dialog ends the import before anything is confirmed or
                // changed.
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string fileName = mOpenFile.FileName;
                frmPTMSel_Confirmation frmPTMSel_Confirmation2 = new frmPTMSel_Confirmation("All Subsets of Workfront Will Be Deleted , Do You Wish To Delete", out string strConfirmation);
                frmPTMSel_Confirmation2.ShowDialog();
                frmPTMSel_Confirmation2.Dispose();
                // The import goes ahead only when strConfirmation matches
                // GVar.PTM.Sel.Confirmation; any other value returns with the data untouched.
                if (strConfirmation != GVar.PTM.Sel.Confirmation)
                {
                    return;
                }
                // The wait cursor is set only after both dialogs, so it does not show while the
                // user chooses a file or confirms.
                Cursor = Cursors.WaitCursor;
                sqlConnection.Open();
                // A false result from xReadFileByType shows the error, but control still falls
                // through to xPopTV, so the tree shows whatever the database now holds after a
                // partial load.
                if (!SSs.xReadFileByType(sqlConnection, fileName, "WFItem"))
                    MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.",
                        CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                SSs.xPopTV(TVWFItemSS, "WFItem");
            }
            catch (Exception ex)
            {
                // On an exception the message adds ex.Message, and xPopTV is skipped, so the tree
                // keeps its contents from before the import.
                MessageBox.Show("Import failed. Existing subsets may be deleted or only partly loaded.\n" + ex.Message,
                    CQBClasses.GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                sqlConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        private void txtWFItemName_TextChanged(object sender, EventArgs e)
        {
        }

        private void TVWFItemSel_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                // Only nodes at Level 3 are expanded. Level is zero-based, so a root is 0 and its
                // great-grandchild is 3. A node at Level 2 returns here without loading anything.
                if (TVWFItemSel.SelectedNode == null || TVWFItemSel.SelectedNode.Level != 3)
                {
                    return;
                }
                TreeNode treeNode = TVWFItemSel.SelectedNode;
                // Loads child nodes into the selected node before Expand, so the expanded node
                // shows what was just loaded.
                Resources.Activity.xPopTVNode(treeNode);
                treeNode.Expand();
            }
            catch
            {
            }
        }

        private void btnSTRUpDate_Click(object sender, EventArgs e)
        {
            SqlConnection sqlConnection = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (txtSTRName.Text.Trim() == "")
                {
                    return;
                }
                sqlConnection.Open();
                // Same flow as btnWFItemUpdate_Click, but it works on TVStrSS with the "Structure"
                // type.
                SSs.xUpDateSSNameClick(sqlConnection, TVStrSS, txtSTRName.Text, "Structure");
            }
            catch
            {
            }
            finally
            {
                sqlConnection.Close();
                Cursor = Cursors.Default;
            }
        }

        private void TVStrSel_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // components holds designer-created resources and is disposed only on an explicit
            // dispose, not during finalization.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
