/*
 * Manages the user-assignment tabs of frmMoApp. Each tab pairs a tree of forms, phases or folders
 * with a tree of users. Its buttons save assignments or delete them by user, by form or one at a
 * time through MoApp_UserForms, and each call is tagged with a kind string such as "P", "R", "SS",
 * "D2", "LabTest" or "DocFolder". The handlers that touch the database open a fresh CQPrj
 * connection and pass it to the static data calls; the tree-refresh calls that follow take no
 * connection. The AfterSelect handlers serve both as event handlers and as refresh routines,
 * called directly with the current SelectedNode after saves and deletes. Where a handler sets the
 * wait cursor, it does so before its try and restores it in finally, so early returns and
 * exceptions put the cursor back as well.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    public partial class frmMoApp : Form
    {
        /// <summary>
        /// Acts only when the radio button becomes checked. CheckedChanged also fires when the
        /// button is unchecked, and in that case the user list is left alone. Any exception from
        /// PopMoAppAssignUsers is swallowed, and finally still restores the cursor.
        /// </summary>
        private void rbtDPRFrmAssignroval3_CheckedChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (rbtDPRFrmAssignApproval3.Checked)
                {
                    PopMoAppAssignUsers();
                }
            }
            catch { }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Selecting a node in this tree does nothing.
        /// </summary>
        private void TVDPRAllocatedForms_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Removes one "P" assignment: the user selected in TVDPRPhaseUsers from the phase selected
        /// in TVDPRPhase. It then reloads that phase's user list. A missing selection on either
        /// side, or a root (Level 0) phase node, returns silently with no prompt.
        /// </summary>
        private void btnDPRFrmAssignDelete_Click(object sender, EventArgs e)
        {
            // The connection is created before the checks. If a check returns, finally closes a
            // connection that was never opened, which SqlConnection accepts without error.
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVDPRPhase.SelectedNode == null || TVDPRPhase.SelectedNode.Level == 0)
                { return; }
                if (TVDPRPhaseUsers.SelectedNode == null)
                {  return; }
                cn.Open();
                string User = TVDPRPhaseUsers.SelectedNode.Name;
                string PhaseName = TVDPRPhase.SelectedNode.Name;

                // DeleteSingle needs the open connection. PopDPRUsers takes none and runs after
                // the delete, so the list it draws is built once the row has already been removed.
                MoApp_UserForms.DeleteSingle(cn, User, "P", PhaseName);
                MoApp_UserForms.PopDPRUsers(TVDPRPhaseUsers, PhaseName);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                cn.Close();
                cn.Dispose();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes every "P" assignment of one user. Only a node at depth 2 of TVDPRUsers (a root's
        /// grandchild) counts as a user; a root or depth-1 node gets the prompt instead.
        /// </summary>
        private void btnDPRDelByUser_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVDPRUsers.SelectedNode == null || TVDPRUsers.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Select a User.");
                    return;
                }
                string User = TVDPRUsers.SelectedNode.Name;

                cn.Open();
                MoApp_UserForms.DeleteByUser(cn, User, "P");
                // The user's phase pane is only emptied here, not refilled from the database.
                TVDPRUsersPhase.Nodes.Clear();

            }
            catch { /* ignored */ }
            finally
            {
                cn.Close();
                cn.Dispose();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes all "P" assignments of the selected phase. Any non-root node is accepted as a
        /// phase, and "0" is passed as DeleteByForm's fourth argument, as in every by-form delete
        /// in this file.
        /// </summary>
        private void btnDPRDelByPhase_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVDPRPhase.SelectedNode == null || TVDPRPhase.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select a Phase.");
                    return;
                }
                string PhaseName = TVDPRPhase.SelectedNode.Name;
                cn.Open();
                MoApp_UserForms.DeleteByForm(cn, PhaseName, "P", "0");
                // The phase's user pane is emptied rather than reloaded.
                TVDPRPhaseUsers.Nodes.Clear();
            }
            catch { /* ignored */ }
            finally
            {
                cn.Close();
                cn.Dispose();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves three values for the users in TVUsers under the key "Target", then redraws the
        /// selected user's view. The list is built in the order target, DPR, free text.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                cn.Open();
                // Both combo boxes must have a selection, because a null SelectedItem throws on
                // the cast and the catch below then ends the save with no message. Save takes the
                // phases' names (the items' Values).
                var msgs = new List<string>
                {
                    ((KeyValuePair<string, string>)cmbTarget.SelectedItem).Value,
                    ((KeyValuePair<string, string>)cmbDPR.SelectedItem).Value,
                    txt3.Text
                };
                MoApp_IniMsgs.Save(cn, "Target", TVUsers, msgs);
                // The saved rows are read back, so the view below carries their xIDs for Delete.
                MoApp_IniMsgs.DownLoadAll(cn);
                // Saving does not change the selection, so no AfterSelect event fires; the handler
                // is called directly instead. With no user selected, nothing is redrawn.
                if (TVUsers.SelectedNode != null)
                    TVUsers_AfterSelect(sender, new TreeViewEventArgs(TVUsers.SelectedNode));

            }
            catch { /* ignored */ }
            finally
            {
                cn.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Selecting a node here does nothing; btnRTDelUserForm reads TVRTUserForms.SelectedNode
        /// directly when clicked.
        /// </summary>
        private void TVRTUserForms_AfterSelect(object sender, TreeViewEventArgs e)
        {
        }

        /// <summary>
        /// Removes one "R" assignment. The user must sit at depth 2 of TVRTUsers and the form at
        /// depth 1 of TVRTUserForms, and each missing choice gets its own prompt. xPopTVUserForm
        /// then rebuilds TVRTUserForms for the user that is still selected.
        /// </summary>
        private void btnRTDelUserForm_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVRTUsers.SelectedNode == null || TVRTUsers.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Select a User.");
                    return;
                }
                if (TVRTUserForms.SelectedNode == null || TVRTUserForms.SelectedNode.Level != 1)
                {
                    MessageBox.Show("Select a Form.");
                    return;
                }
                string User = TVRTUsers.SelectedNode.Name;
                string PhaseCode = TVRTUserForms.SelectedNode.Name;
                cn.Open();

                MoApp_UserForms.DeleteSingle(cn, User, "R", PhaseCode);
                MoApp_UserForms.xPopTVUserForm(TVRTUsers, TVRTUserForms, "R");
            }
            catch { /* ignored */ }
            finally
            {
                cn.Close();
                cn.Dispose();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes all "R" assignments of a form, which must sit at depth 2 of TVRTForms. The
        /// by-form deletes on the other tabs accept any non-root node. PopInRev9 then redraws the
        /// form and user panes from the current selections.
        /// </summary>
        private void btnRTDelByForm_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {   
                if (TVRTForms.SelectedNode == null || TVRTForms.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Select a Form.");
                    return;
                }
                string FormName = TVRTForms.SelectedNode.Name;

                cn.Open();
                MoApp_UserForms.DeleteByForm(cn, FormName, "R", "0");
                MoApp_UserForms.PopInRev9(TVRTForms, TVRTUsers, TVRTFormUsers, "R");
            }
            catch { /* ignored */ }
            finally
            {
                cn.Close();
                cn.Dispose();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Uses the same depth-2 user check as the other by-user deletes. The user stays selected
        /// after DeleteByUser, so xPopTVUserForm redraws that user's form list.
        /// </summary>
        private void btnRTDelByUser_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVRTUsers.SelectedNode == null || TVRTUsers.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Select a User.");
                    return;
                }
                string User = TVRTUsers.SelectedNode.Name;

                cn.Open();
                MoApp_UserForms.DeleteByUser(cn, User, "R");
                MoApp_UserForms.xPopTVUserForm(TVRTUsers, TVRTUserForms, "R");
            }
            catch { /* ignored */ }
            finally
            {
                cn.Close();
                cn.Dispose();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// SaveSS is given the form tree and the user tree together. After the save, xPopTV
        /// rebuilds TVSSUser before TVSS_AfterSelect redraws the form's users. The using block
        /// disposes the connection after finally has closed it.
        /// </summary>
        private void btnSSFrmAssignSave_Click(object sender, EventArgs e)
        {
            using (SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    if (TVSS.SelectedNode == null || TVSS.SelectedNode.Level == 0)
                    {
                        MessageBox.Show("Select Form - SS");
                        return;
                    }
                    cn.Open();
                    MoApp_UserForms.SaveSS(cn, TVSS, TVSSUser);
                    Processors.xPopTV(TVSSUser);
                    TVSS_AfterSelect(sender, new TreeViewEventArgs(TVSS.SelectedNode));
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
                finally
                {
                    cn.Close();

                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Shared refresh for the SS tab, run both by the event and directly after a save. It
        /// empties the per-user pane TVSSUserFormSS, then PopInRev9 fills TVSSFormUser from the
        /// form selected in TVSS. Exceptions are shown in a message box.
        /// </summary>
        private void TVSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
              TVSSUserFormSS.Nodes.Clear();
              MoApp_UserForms.PopInRev9(TVSS, TVSSUser, TVSSFormUser, "SS");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clears check marks on exactly three levels: roots, their children and their
        /// grandchildren. Nodes deeper than that keep their checks. The tree is then collapsed, and
        /// nothing is written to the database.
        /// </summary>
        private void btnSSFrmAssignUnSelAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode n in TVSSUser.Nodes)
                {
                    n.Checked = false;
                    foreach (TreeNode t in n.Nodes)
                    {
                        t.Checked = false;
                        foreach (TreeNode v in t.Nodes)
                        {
                            v.Checked = false;
                        }
                    }

                }

                TVSSUser.CollapseAll();
            }
            catch { /* ignored */ }
        }

        /// <summary>
        /// Deletes every SS assignment of the selected TVSS form (any non-root node). It then
        /// redraws through PopInRev9 as TVSS_AfterSelect does, but without emptying TVSSUserFormSS
        /// first.
        /// </summary>
        private void btnSSFrmAssignDelByFrm_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVSS.SelectedNode == null || TVSS.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select a Form.");
                    return;
                }
                string FormName = TVSS.SelectedNode.Name;

                cn.Open();
                MoApp_UserForms.DeleteByForm(cn, FormName, "SS", "0");
                MoApp_UserForms.PopInRev9(TVSS, TVSSUser, TVSSFormUser, "SS");
            }
            catch { /* ignored */ }
            finally
            {
                cn.Close();
                cn.Dispose();
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Deletes all SS assignments of the depth-2 user selected in TVSSUser, then redraws that
        /// user's form list.
        /// </summary>
        private void btnSSFrmAssignDelByUser_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVSSUser.SelectedNode == null || TVSSUser.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Select a User.");
                    return;
                }
                string User = TVSSUser.SelectedNode.Name;

                cn.Open();
                MoApp_UserForms.DeleteByUser(cn, User, "SS");
                MoApp_UserForms.xPopTVUserForm(TVSSUser, TVSSUserFormSS, "SS");
            }
            catch { /* ignored */ }
            finally
            {
                cn.Close();
                cn.Dispose();
                Cursor = Cursors.Default;
            }

        }

        /// <summary>
        /// Removes one SS assignment. The user must sit at depth 2 of TVSSUser, while the form may
        /// be any non-root node of TVSS. Each missing choice gets a prompt, unlike the single
        /// deletes on the DPR, D2 and LabTest tabs, which return silently.
        /// </summary>
        private void btnSSFrmAssignDelUserForm_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVSSUser.SelectedNode == null || TVSSUser.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Select a User.");
                    return;
                }

                if (TVSS.SelectedNode == null || TVSS.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select a Form.");
                    return;
                }

                // The form's Name is passed as DeleteSingle's fourth argument; the user's Name is
                // passed as the second.
                string User = TVSSUser.SelectedNode.Name;
                string PhaseCode = TVSS.SelectedNode.Name;

                cn.Open();
                MoApp_UserForms.DeleteSingle(cn, User, "SS", PhaseCode);
                // The refresh redraws the user's forms, not the form's users.
                MoApp_UserForms.xPopTVUserForm(TVSSUser, TVSSUserFormSS, "SS");
            }
            catch { /* ignored */ }
            finally
            {
                cn.Close();
                cn.Dispose();
                Cursor = Cursors.Default;
            }
        }

     

        /// <summary>
        /// Redraws the selected user's SS forms. Unlike the D2 and LabTest user handlers, it leaves
        /// the form-to-users pane as it is. No wait cursor is shown.
        /// </summary>
        private void TVSSUser_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                MoApp_UserForms.xPopTVUserForm(TVSSUser, TVSSUserFormSS, "SS");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

       


        /// <summary>
        /// D2 save: SaveRDC is given the forms tree and the users tree, then TVRDCForms_AfterSelect
        /// redraws the form's users. Unlike the SS and document saves, the user tree is not rebuilt
        /// with xPopTV afterwards.
        /// </summary>
        private void btnRDCSave_Click(object sender, EventArgs e)
        {
            using (SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    if (TVRDCForms.SelectedNode == null || TVRDCForms.SelectedNode.Level == 0)
                    {
                        MessageBox.Show("Select Form");
                        return;
                    }
                    cn.Open();
                    MoApp_UserForms.SaveRDC(cn, TVRDCForms, TVRDCUsers);
                    TVRDCForms_AfterSelect(sender, new TreeViewEventArgs(TVRDCForms.SelectedNode));
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
                finally
                {
                    cn.Close();

                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Selecting a form empties the user-to-forms pane and fills the form-to-users pane;
        /// TVRDCUsers_AfterSelect does the reverse. After either selection, only one of the two
        /// panes holds rows.
        /// </summary>
        private void TVRDCForms_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                TVRDCUserForms.Nodes.Clear();
                MoApp_UserForms.PopInRev9(TVRDCForms, TVRDCUsers, TVRDCFormUsers, "D2");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clears the same three levels of checks as the SS tab, applied to TVRDCUsers, then
        /// collapses the tree.
        /// </summary>
        private void btnRDCUnselectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode n in TVRDCUsers.Nodes)
                {
                    n.Checked = false;
                    foreach (TreeNode t in n.Nodes)
                    {
                        t.Checked = false;
                        foreach (TreeNode v in t.Nodes)
                        {
                            v.Checked = false;
                        }
                    }

                }

                TVRDCUsers.CollapseAll();
            }
            catch { /* ignored */ }

        }

        /// <summary>
        /// Removes one D2 assignment. A missing or root form node, or no selected user, returns
        /// without a prompt. The user node's Name is passed as the user. After the delete, the form
        /// view is redrawn through TVRDCForms_AfterSelect.
        /// </summary>
        private void btnRDCDelete_Click(object sender, EventArgs e)
        {
            using (var cn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    if (TVRDCForms.SelectedNode == null || TVRDCForms.SelectedNode.Level == 0)
                    { return; }
                    if (TVRDCUsers.SelectedNode == null)
                    {  return; }
                    cn.Open();
                    string User = TVRDCUsers.SelectedNode.Name;
                    string Phasecode = TVRDCForms.SelectedNode.Name;

                    MoApp_UserForms.DeleteSingle(cn, User, "D2", Phasecode);
                    TVRDCForms_AfterSelect(sender, new TreeViewEventArgs(TVRDCForms.SelectedNode));
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
                finally
                {
                    cn.Close();
                    cn.Dispose();
                    Cursor = Cursors.Default;
                }
            }
        }

        private void splitContainer21_Panel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// Deletes all D2 assignments of the selected non-root form, then redraws both panes
        /// through PopInRev9. Exceptions here close no message box, while this tab's save and
        /// single delete show the message.
        /// </summary>
        private void btnRDCDelByForm_Click(object sender, EventArgs e)
        {

            using (SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    if (TVRDCForms.SelectedNode == null || TVRDCForms.SelectedNode.Level == 0)
                    {
                        MessageBox.Show("Select a Form.");
                        return;
                    }
                    string formName = TVRDCForms.SelectedNode.Name;
                    cn.Open();
                    MoApp_UserForms.DeleteByForm(cn, formName, "D2", "0");
                    MoApp_UserForms.PopInRev9(TVRDCForms, TVRDCUsers, TVRDCFormUsers, "D2");
                }
                catch { /* ignored */ }
                finally
                {
                    cn.Close();
                    cn.Dispose();
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Deletes all D2 assignments of the depth-2 user and refills that user's form list. The
        /// form-to-users pane is not emptied here, unlike when a user is selected.
        /// </summary>
        private void btnRDCDelByUser_Click(object sender, EventArgs e)
        {
            using (SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    if (TVRDCUsers.SelectedNode == null || TVRDCUsers.SelectedNode.Level != 2)
                    {
                        MessageBox.Show("Select a User.");
                        return;
                    }
                    string User = TVRDCUsers.SelectedNode.Name;

                    cn.Open();
                    MoApp_UserForms.DeleteByUser(cn, User, "D2");
                    MoApp_UserForms.xPopTVUserForm(TVRDCUsers, TVRDCUserForms, "D2");
                }
                catch { /* ignored */ }
                finally
                {
                    cn.Close();
                    cn.Dispose();
                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Empties TVRDCFormUsers, then xPopTVUserForm fills TVRDCUserForms for the selected user.
        /// Exceptions are shown; no wait cursor is set.
        /// </summary>
        private void TVRDCUsers_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TVRDCFormUsers.Nodes.Clear();
                MoApp_UserForms.xPopTVUserForm(TVRDCUsers, TVRDCUserForms, "D2");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// LabTest form refresh. It empties TVLabTestUserForms, then fills TVLabTestFormUsers
        /// through PopInRev9. The save and single-delete buttons also call it directly.
        /// </summary>
        private void TVLabTestForm_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
                TVLabTestUserForms.Nodes.Clear();
                MoApp_UserForms.PopInRev9(TVLabTestForm, TVLabTestUser, TVLabTestFormUsers, "LabTest");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Mirrors the form refresh: it empties TVLabTestFormUsers, then fills TVLabTestUserForms
        /// for the selected user.
        /// </summary>
        private void TVLabTestUser_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TVLabTestFormUsers.Nodes.Clear();
                MoApp_UserForms.xPopTVUserForm(TVLabTestUser, TVLabTestUserForms, "LabTest");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Needs a non-root form node. SaveLabTest is given the form tree and the user tree, and
        /// the form's users are then redrawn. The user tree is not rebuilt.
        /// </summary>
        private void btnLabTestSave_Click(object sender, EventArgs e)
        {
            using (SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    if (TVLabTestForm.SelectedNode == null || TVLabTestForm.SelectedNode.Level == 0)
                    {
                        MessageBox.Show("Select Form");
                        return;
                    }
                    cn.Open();
                    MoApp_UserForms.SaveLabTest(cn, TVLabTestForm, TVLabTestUser);
                    TVLabTestForm_AfterSelect(sender, new TreeViewEventArgs(TVLabTestForm.SelectedNode));
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
                finally
                {
                    cn.Close();

                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Clears the same three levels of checks on TVLabTestUser, then collapses the tree.
        /// </summary>
        private void btnLabTestUnselectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode n in TVLabTestUser.Nodes)
                {
                    n.Checked = false;
                    foreach (TreeNode t in n.Nodes)
                    {
                        t.Checked = false;
                        foreach (TreeNode v in t.Nodes)
                        {
                            v.Checked = false;
                        }
                    }

                }

                TVLabTestUser.CollapseAll();
            }
            catch { /* ignored */ }
        }

        /// <summary>
        /// Deletes all LabTest assignments of the selected non-root form, then redraws both panes.
        /// </summary>
        private void btnLabTestDelByForm_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVLabTestForm.SelectedNode == null || TVLabTestForm.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select a Form.");
                    return;
                }
                string FormName = TVLabTestForm.SelectedNode.Name;

                cn.Open();
                MoApp_UserForms.DeleteByForm(cn, FormName, "LabTest", "0");
                MoApp_UserForms.PopInRev9(TVLabTestForm, TVLabTestUser, TVLabTestFormUsers, "LabTest");
            }
            catch { /* ignored */ }
            finally
            {
                cn.Close();
                cn.Dispose();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes all LabTest assignments of the depth-2 user, then refills that user's form list.
        /// </summary>
        private void btnLabTestDelByUser_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVLabTestUser.SelectedNode == null || TVLabTestUser.SelectedNode.Level != 2)
                {
                    MessageBox.Show("Select a User.");
                    return;
                }
                string User = TVLabTestUser.SelectedNode.Name;

                cn.Open();
                MoApp_UserForms.DeleteByUser(cn, User, "LabTest");
                MoApp_UserForms.xPopTVUserForm(TVLabTestUser, TVLabTestUserForms, "LabTest");
            }
            catch { /* ignored */ }
            finally
            {
                cn.Close();
                cn.Dispose();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Removes one LabTest assignment, returning silently when no non-root form or no user is
        /// selected. The user node is not checked for depth. Exceptions are shown.
        /// </summary>
        private void btnLabTestDelUseForm_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVLabTestForm.SelectedNode == null || TVLabTestForm.SelectedNode.Level == 0)
                { return; }
                if (TVLabTestUser.SelectedNode == null)
                { return; }
                cn.Open();
                string User = TVLabTestUser.SelectedNode.Name;
                string PhaseCode = TVLabTestForm.SelectedNode.Name;

                MoApp_UserForms.DeleteSingle(cn, User, "LabTest", PhaseCode);
                TVLabTestForm_AfterSelect(sender, new TreeViewEventArgs(TVLabTestForm.SelectedNode));
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                cn.Close();
                cn.Dispose();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads the document tab. DownLoadAll runs first on the open CQPrj connection. Then the
        /// user tree and the folder tree are built by calls that take no connection, and xPopTV36
        /// receives null for its last two arguments. Finally closes both connections whichever step
        /// failed.
        /// </summary>
        private void PopTabDocs()
        {
            SqlConnection cnMB = new SqlConnection(GVar.ConnString.MB);
            SqlConnection cnCQ = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                cnCQ.Open();
                cnMB.Open();
                ManDocTypes.DownLoadAll(cnCQ);
                Processors.xPopTV(TVDocUsers);
                ManDocTypes.xPopTV36(TVDocsFolders, null, null);
            }
            catch { /* ignored */ }
            finally
            {
                cnMB.Close();
                cnCQ.Close();
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Clears the same three levels of checks on TVDocUsers, then collapses the tree.
        /// </summary>
        private void btnDocUnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode n in TVDocUsers.Nodes)
                {
                    n.Checked = false;
                    foreach (TreeNode t in n.Nodes)
                    {
                        t.Checked = false;
                        foreach (TreeNode v in t.Nodes)
                        {
                            v.Checked = false;
                        }
                    }
                }
                TVDocUsers.CollapseAll();
            }
            catch { /* ignored */ }
        }

        /// <summary>
        /// Any selected folder node is accepted, a root included, since no Level check is made.
        /// SaveDocFolder is given the folder tree and the user tree. xPopTV then rebuilds
        /// TVDocUsers, and the folder view is redrawn.
        /// </summary>
        private void btnDocSave_Click(object sender, EventArgs e)
        {
            using (SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj))
            {
                Cursor = Cursors.WaitCursor;
                try
                {
                    if (TVDocsFolders.SelectedNode == null)
                    {
                        MessageBox.Show("Select Folder");
                        return;
                    }
                    cn.Open();
                    MoApp_UserForms.SaveDocFolder(cn, TVDocsFolders, TVDocUsers);
                    Processors.xPopTV(TVDocUsers);
                    TVDocsFolders_AfterSelect(sender, new TreeViewEventArgs(TVDocsFolders.SelectedNode));
                }
                catch (Exception ex) { MessageBox.Show(ex.Message); }
                finally
                {
                    cn.Close();

                    Cursor = Cursors.Default;
                }
            }
        }

        /// <summary>
        /// Empties TVDocUserFormSS, then PopInRev9 fills TVDocFormUser from the folder selected in
        /// TVDocsFolders with the "DocFolder" kind.
        /// </summary>
        private void TVDocsFolders_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            try
            {
              TVDocUserFormSS.Nodes.Clear();
              MoApp_UserForms.PopInRev9(TVDocsFolders, TVDocUsers, TVDocFormUser, "DocFolder");
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Fills TVDocUserFormSS with the selected user's DocFolder entries. TVDocFormUser is left
        /// unchanged.
        /// </summary>
        private void TVDocUsers_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                MoApp_UserForms.xPopTVUserForm(TVDocUsers, TVDocUserFormSS, "DocFolder");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }

        }

        /// <summary>
        /// Deletes every DocFolder assignment under the Name of the non-root node selected in
        /// TVDocUserFormSS. PopInRev9 then redraws, with TVDocUserFormSS as its first tree.
        /// </summary>
        private void btnDocFrmAssignDelByFrm_Click(object sender, EventArgs e)
        {
            SqlConnection cn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVDocUserFormSS.SelectedNode == null || TVDocUserFormSS.SelectedNode.Level == 0)
                {
                    MessageBox.Show("Select a Form.");
                    return;
                }
                string FormName = TVDocUserFormSS.SelectedNode.Name;

                cn.Open();
                MoApp_UserForms.DeleteByForm(cn, FormName, "DocFolder", "0");
                MoApp_UserForms.PopInRev9(TVDocUserFormSS, TVDocUsers, TVDocFormUser, "DocFolder");
            }
            catch { /* ignored */ }
            finally
            {
                cn.Close();
                cn.Dispose();
                Cursor = Cursors.Default;
            }
        }

    }
}
