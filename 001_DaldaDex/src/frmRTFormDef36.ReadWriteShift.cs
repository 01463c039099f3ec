/*
 * Event handlers for a WinForms form that manage style definitions. They read styles from files
 * and write them to files, pick the current form into mRTForm36, reorder forms in TVFormForms,
 * add, update and delete DPR styles, and shift transfer rows from one style to another. Every
 * handler that touches the database creates its own SqlConnection on GVar.ConnString.CQPrj, shows
 * the wait cursor, and returns silently from its catch. Its finally closes the connection and
 * restores the cursor. The shift tab works in order: a source picked in TVShiftFrom fills
 * TVShiftTo and TVShiftFilterBy, a filter picked fills TVShiftFilterValue, and btnShift then
 * updates rows using the checked values.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;

namespace DaldaDex
{
    public partial class frmRTFormDef36 : Form
    {

        /// <summary>
        /// Double-clicking a top-level node of the first processor tree passes that node to
        /// SSs.xPopMembers_Node with "Processor". A null selection or a child node returns at once,
        /// and any exception is dropped without notice.
        /// </summary>
        private void TVDEStyleProc11_123_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (TVDEStyleProc11_123.SelectedNode == null)
                    return;
                if (TVDEStyleProc11_123.SelectedNode.Level != 0)
                    return;

                SSs.xPopMembers_Node(TVDEStyleProc11_123.SelectedNode, "Processor", "");


            }
            catch
            {
            }
        }
        /// <summary>
        /// Same as the first processor tree's handler, applied to the second processor tree.
        /// </summary>
        private void TVDEStyleProc12_123_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (TVDEStyleProc12_123.SelectedNode == null)
                    return;
                if (TVDEStyleProc12_123.SelectedNode.Level != 0)
                    return;

                SSs.xPopMembers_Node(TVDEStyleProc12_123.SelectedNode, "Processor", "");


            }
            catch
            {
            }
        }
        /// <summary>
        /// Same as the first processor tree's handler, applied to the third processor tree.
        /// </summary>
        private void TVDEStyleProc13_123_NodeMouseDoubleClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            try
            {
                if (TVDEStyleProc13_123.SelectedNode == null)
                    return;
                if (TVDEStyleProc13_123.SelectedNode.Level != 0)
                    return;

                SSs.xPopMembers_Node(TVDEStyleProc13_123.SelectedNode, "Processor", "");


            }
            catch
            {
            }
        }
        /// <summary>
        /// Reads styles for the current form from a file the user picks. The file dialog and the
        /// confirmation both come before Cnn.Open, so cancelling either returns with no database
        /// access. The finally then closes the unopened connection, which SqlConnection allows
        /// without error.
        /// </summary>
        private void StyleReadWriteReadForm_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "All Files (*.*) | *.*";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                    return;

                string xFile = mOpenFile.FileName;


                Cursor = Cursors.WaitCursor;

                string mMsg = "All Styles Will Be Deleted for Current Form , Do You Wish To Delete";
                string mCaptionDelete = "DeleteAllForForm";
                // The confirmation form must assign mCaptionDelete through its out parameter, so
                // the starting text is always overwritten. Reading goes on only when the returned
                // text equals GVar.PTM.Sel.Confirmation.
                frmPTMSel_Confirmation f = new frmPTMSel_Confirmation(mMsg, out mCaptionDelete);
                f.ShowDialog();
                f.Dispose();
                if ((mCaptionDelete != GVar.PTM.Sel.Confirmation))
                    return;

                Cnn.Open();
                // mRTForm36 is whichever form was set last, either by CmbStyleReadWriteReadFrm or
                // by selecting in TVGenDPR.
                RTFormDef912s.xReadByFormID(Cnn, mRTForm36, xFile);
            }
            catch
            {
                return;
            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Writes the current form's styles without asking for confirmation. A backup named with
        /// the form's xName is made first.
        /// </summary>
        private void StyleReadWriteWritedForm_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                Cnn.Open();
                // The backup runs before the write, so if it throws, the catch returns and
                // WriteByFormID is never reached.
                BCFunctions.BackUpFiles("510_ResourceTranferStyleDef_" + mRTForm36.xName + "_");
                RTFormDef912s.WriteByFormID(Cnn, mRTForm36, true);
            }
            catch
            {
                return;
            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// Follows the same dialog, confirmation and open order as the single-form read, but passes
        /// only the file to xReadAll, with no form.
        /// </summary>
        private void btnStyleReadWriteReadAll_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "All Files (*.*) | *.*";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                    return;

                string xFile = mOpenFile.FileName;


                Cursor = Cursors.WaitCursor;

                string mMsg = "All Styles Will Be Deleted for Current Form , Do You Wish To Delete";
                // Starts empty instead of with a caption, but the out parameter replaces it either
                // way.
                string mCaptionDelete = "";
                frmPTMSel_Confirmation f = new frmPTMSel_Confirmation(mMsg, out mCaptionDelete);
                f.ShowDialog();
                f.Dispose();
                if ((mCaptionDelete != GVar.PTM.Sel.Confirmation))
                    return;

                Cnn.Open();
                RTFormDef912s.xReadAll(Cnn, xFile);
            }
            catch
            {
                return;
            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Writes every form's styles after a backup whose name prefix carries no form name.
        /// </summary>
        private void btnStyleReadWriteWriteAll_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                Cnn.Open();
                BCFunctions.BackUpFiles("510_ResourceTranferStyleDef_");
                RTFormDef912s.WriteAll(Cnn, true);
            }
            catch
            {
                return;
            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// On a group pick, the third character of the selected key goes into mFlag456. For
        /// example, key "AB7..." gives "7". The forms combo is then refilled for that key, and the
        /// key is saved under "ReadWrite_cmb3". A key shorter than three characters makes Substring
        /// throw first, so the combo and the registry are left unchanged.
        /// </summary>
        private void CmbStyleReadWriteReadFrmGrp_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (CmbStyleReadWriteReadFrmGrp.SelectedItem == null)
                    return;
                // Items must be KeyValuePair<string, string>. Any other item type fails the cast
                // and lands in the catch.
                string xSelected = ((KeyValuePair<string, string>)CmbStyleReadWriteReadFrmGrp.SelectedItem).Key;
                mFlag456 = xSelected.Substring(2, 1);
                RTFormDef36s.xPopCmbList6(CmbStyleReadWriteReadFrm, xSelected);
                Application.UserAppDataRegistry.SetValue("ReadWrite_cmb3", xSelected);

            }
            catch
            {
                return;
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// On a form pick, DL_Single loads that form by key and it becomes mRTForm36. With nothing
        /// selected, the key stays empty and is still passed. A false return leaves mRTForm36 and
        /// the registry value as they were.
        /// </summary>
        private void CmbStyleReadWriteReadFrm_SelectedIndexChanged(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                string xSelected = "";
                if (CmbStyleReadWriteReadFrm.SelectedItem != null)
                {
                    xSelected = ((KeyValuePair<string, string>)CmbStyleReadWriteReadFrm.SelectedItem).Key;
                }

                Cnn.Open();
                // This instance is replaced by DL_Single's out argument and is not used
                // afterwards.
                RTFormDef36 xx = new RTFormDef36();
                if (RTFormDef36s.DL_Single(Cnn, xSelected, out  xx) == false)
                    return;
                mRTForm36 = xx;
                // Saved only after a successful load, so the registry never records a key that
                // failed to load.
                Application.UserAppDataRegistry.SetValue("ReadWrite_cmb6", xSelected);
            }
            catch
            {
                return;
            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// A top-level node is moved by xMoveUpDown3 and any deeper node by xMoveUpDown6. Both
        /// receive the whole tree, and true here means up.
        /// </summary>
        private void btnFormMoveUp_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVFormForms.SelectedNode == null)
                    return;
                Cnn.Open();
                if (TVFormForms.SelectedNode.Level == 0)
                    RTFormDef36s.xMoveUpDown3(Cnn, TVFormForms, true);
                else
                    RTFormDef36s.xMoveUpDown6(Cnn, TVFormForms, true);
            }
            catch
            {
                return;
            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// Mirrors the move-up handler but passes false, which means down.
        /// </summary>
        private void btnFormMoveDown_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVFormForms.SelectedNode == null)
                    return;
                Cnn.Open();
                if (TVFormForms.SelectedNode.Level == 0)
                    RTFormDef36s.xMoveUpDown3(Cnn, TVFormForms, false);
                else
                    RTFormDef36s.xMoveUpDown6(Cnn, TVFormForms, false);
            }
            catch
            {
                return;
            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Selecting a DPR node takes the form ID from the first six characters of the node name.
        /// For example, "ABC123X" gives "ABC123". mRTForm36 is set from that ID and the style tab
        /// is refilled before branching. A level-1 node loads its entry into the five processor
        /// trees and the name box. Any other level fills that node's children and expands it.
        /// </summary>
        private void TVGenDPR_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TreeNode xNode = TVGenDPR.SelectedNode;
                // Cleared before the null check, so a deselection or any later failure leaves the
                // name box empty.
                txtDPRName.Text = "";
                if (xNode == null)
                {
                    return;
                }

                // A name shorter than six characters throws here and is swallowed, so mRTForm36
                // keeps its old value.
                string xID6 = TVGenDPR.SelectedNode.Name.Substring(0, 6);

                mRTForm36 = RTFormDef36s.xGetByID(xID6);


                PopTabDPRStyle();

                if (xNode.Level == 1)
                {
                    RTFormDef912s.xPopInRev7(TVGenDPR.SelectedNode.Name, TVDPRProc1, TVDPRProc3, TVDPRProc11, TVDPRProc12, TVDPRProc13, txtDPRName);
                }
                else
                {
                    RTFormDef912s.xPopTVNodeList9(xNode, "DPR");
                    xNode.Expand();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Add and update share xAddUpdateGenClick7 with the same controls. Only the flag differs:
        /// true here, false in the update handler.
        /// </summary>
        private void btnDPRAdd_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                Cnn.Open();
                RTFormDef912s.xAddUpdateGenClick7(Cnn, mRTForm36, true, TVGenDPR, TVDPRProc1, TVDPRProc3, TVDPRProc11, TVDPRProc12, TVDPRProc13, txtDPRName);
            }
            catch
            {
                return;
            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Same call as the add handler with the flag false.
        /// </summary>
        private void btnDPRUpDate_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                Cnn.Open();
                RTFormDef912s.xAddUpdateGenClick7(Cnn, mRTForm36, false, TVGenDPR, TVDPRProc1, TVDPRProc3, TVDPRProc11, TVDPRProc12, TVDPRProc13, txtDPRName);
            }
            catch
            {
                return;
            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Asks Yes/No before opening the connection, so answering No returns with no database
        /// access.
        /// </summary>
        private void btnDPRDelete_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                DialogResult Result = MessageBox.Show("Are you sure ? You Want To Delete.", GVar.PTM.Prj.Caption, MessageBoxButtons.YesNo, MessageBoxIcon.Question);
                if (Result == DialogResult.No)
                    return;

                Cnn.Open();
                RTFormDef912s.xDeleteStyleGen(Cnn, TVGenDPR, "DPR");
            }
            catch
            {
                return;
            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// TVShiftTo is cleared first on every selection. With no selection or a root node, the
        /// whole tree collapses and nothing else is filled. A level-1 node fills the target tree
        /// and the filter list from its own name. A deeper node uses its parent's name, so a
        /// level-2 node fills both lists exactly as its level-1 parent would.
        /// </summary>
        private void TVSplitFrom_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TVShiftTo.Nodes.Clear();
                if (TVShiftFrom.SelectedNode == null || TVShiftFrom.SelectedNode.Level == 0)
                {
                    TVShiftFrom.CollapseAll();
                    return;
                }
                if (TVShiftFrom.SelectedNode.Level == 1)
                {
                    // Collapses every root except the selected node's parent. Inside that parent,
                    // only the selected node stays expanded, so one source branch is open at a
                    // time.
                    foreach (TreeNode x in TVShiftFrom.Nodes)
                    {
                        if (x == TVShiftFrom.SelectedNode.Parent)
                        {
                            foreach (TreeNode xChild in x.Nodes)
                            {
                                if (xChild == TVShiftFrom.SelectedNode)
                                {
                                    xChild.Expand();
                                }
                                else
                                {
                                    xChild.Collapse();
                                }
                            }
                        }
                        else
                        {
                            x.Collapse();
                        }
                    }
                    RTFormDef36s.xPopTVForSplit(TVShiftFrom.SelectedNode.Name, TVShiftTo);
                    xPopTVFilterBy(TVShiftFrom.SelectedNode.Name, TVShiftFilterBy);
                }
                else
                {
                    RTFormDef36s.xPopTVForSplit(TVShiftFrom.SelectedNode.Parent.Name, TVShiftTo);
                    xPopTVFilterBy(TVShiftFrom.SelectedNode.Parent.Name, TVShiftFilterBy);
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rebuilds TV with one node per live processor. It adds Item, WF and St together when the
        /// item field is live or the ID's third character is 7, 8 or 9. For example, "AB8xxx" with
        /// no live processors gives only Item, WF and St. Nodes carry text alone, which the filter
        /// handlers and GetFilterBy compare against.
        /// </summary>
        public static void xPopTVFilterBy(string xID6From, TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
                RTFormDef36 x1 = RTFormDef36s.xGetByID(xID6From);
                if (x1.xProc1.xIsAlive)
                {
                    TV.Nodes.Add("Proc1");
                }
                if (x1.xProc2.xIsAlive)
                {
                    TV.Nodes.Add("Proc2");
                }

                if (x1.xProc3.xIsAlive)
                {
                    TV.Nodes.Add("Proc3");
                }
                // The ID's characters are read only when xItemID is not live. An ID shorter than
                // three characters then throws, leaving TV with the processor nodes already added.
                if (x1.xItemID.xIsAlive || (xID6From.Substring(2, 1) == "7") || (xID6From.Substring(2, 1) == "8") || (xID6From.Substring(2, 1) == "9"))
                {
                    TV.Nodes.Add("Item");
                    TV.Nodes.Add("WF");
                    TV.Nodes.Add("St");
                }


            }
            catch
            {
            }
        }
        /// <summary>
        /// Filter values need a level-2 source and a chosen filter. The value tree is cleared
        /// before those checks, so an early return leaves it empty. Here the ID is the level-2
        /// node's own name, not its parent's.
        /// </summary>
        private void TVShiftFilterBy_AfterSelect(object sender, TreeViewEventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                TVShiftFilterValue.Nodes.Clear();
                if (TVShiftFrom.SelectedNode == null || TVShiftFrom.SelectedNode.Level != 2)
                {
                    return;
                }
                if (TVShiftFilterBy.SelectedNode == null)
                {
                    return;
                }

                string xID6 = TVShiftFrom.SelectedNode.Name;
                Cnn.Open();

                List<string> x1 = new List<string>();

                // Every filter is matched on node text, as xPopTVFilterBy adds the nodes by text
                // alone.
                if (TVShiftFilterBy.SelectedNode.Text == "Proc1")
                {
                    // Each processor filter passes its column name to DL_All_Distinct_ProcID, and
                    // the returned IDs are laid out by Processors.xPopTVbyLst9.
                    x1 = ResTransfers.DL_All_Distinct_ProcID(Cnn, xID6, "xProc1");
                    Processors.xPopTVbyLst9(TVShiftFilterValue, x1);
                }
                if (TVShiftFilterBy.SelectedNode.Text == "Proc2")
                {
                    x1 = ResTransfers.DL_All_Distinct_ProcID(Cnn, xID6, "xProc2");
                    Processors.xPopTVbyLst9(TVShiftFilterValue, x1);
                }
                if (TVShiftFilterBy.SelectedNode.Text == "Proc3")
                {
                    x1 = ResTransfers.DL_All_Distinct_ProcID(Cnn, xID6, "xProc3");
                    Processors.xPopTVbyLst9(TVShiftFilterValue, x1);
                }
                // The values are listed at the depth GetFilterValue reads: an item under its 3- and
                // 6-character groups, a work front under its 6-character group, a structure under
                // its work front and its type.
                if (TVShiftFilterBy.SelectedNode.Text == "Item")
                {
                    x1 = ResTransfers.DL_All_Distinct_Item(Cnn, xID6);
                    foreach (string x9 in x1)
                    {
                        // Nodes[key] returns null when no child has that key, so ?? creates a
                        // group the first time it appears and reuses it afterwards. For example,
                        // "ABC123XYZ" lands under "ABC", then "ABC123".
                        TreeNode xNode3 = TVShiftFilterValue.Nodes[x9.Substring(0, 3)] ?? TVShiftFilterValue.Nodes.Add(x9.Substring(0, 3), Resources.xGetNameFromID(x9.Substring(0, 3)));
                        TreeNode xNode6 = xNode3.Nodes[x9.Substring(0, 6)] ?? xNode3.Nodes.Add(x9.Substring(0, 6), Resources.xGetNameFromID(x9.Substring(0, 6)));
                        xNode6.Nodes.Add(x9, Resources.xGetNameFromID(x9));
                    }
                }
                if (TVShiftFilterBy.SelectedNode.Text == "WF")
                {
                    x1 = ResTransfers.DL_All_Distinct_WF(Cnn, xID6);
                    foreach (string x9 in x1)
                    {
                        // A work front is grouped under its first six characters, giving the two
                        // levels that GetFilterValue's WF branch walks.
                        TreeNode xNode6 = TVShiftFilterValue.Nodes[x9.Substring(0, 6)] ?? TVShiftFilterValue.Nodes.Add(x9.Substring(0, 6), WorkFronts.xGetNameFromID(x9.Substring(0, 6)));
                        xNode6.Nodes.Add(x9, WorkFronts.xGetNameFromID(x9));
                    }
                }
                if (TVShiftFilterBy.SelectedNode.Text == "St")
                {
                    x1 = ResTransfers.DL_All_Distinct_ST(Cnn, xID6);
                    foreach (string x9 in x1)
                    {
                        // Each structure is looked up to find its work front, then grouped under
                        // its first three characters within that work front.
                        string xWFID3 = Structures.GetByID(x9).xWFID3;
                        TreeNode xNodeWF = TVShiftFilterValue.Nodes[xWFID3] ?? TVShiftFilterValue.Nodes.Add(xWFID3, WorkFronts.xGetNameFromID(xWFID3));
                        TreeNode xNodeType = xNodeWF.Nodes[x9.Substring(0, 3)] ?? xNodeWF.Nodes.Add(x9.Substring(0, 3), STTypes.xGetNameFromID(x9.Substring(0, 3)));
                        xNodeType.Nodes.Add(x9, Structures.GetNameByID(x9));
                    }
                }



            }
            catch
            {
                return;
            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }
        }
        private void TVSplitTo_AfterSelect(object sender, TreeViewEventArgs e)
        {

        }
        private void btnShift_Click(object sender, EventArgs e)
        {
            SqlConnection Cnn = new SqlConnection(GVar.ConnString.CQPrj);

            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVShiftFrom.SelectedNode == null || TVShiftFrom.SelectedNode.Level != 2)
                {
                    return;
                }
                if (TVShiftTo.SelectedNode == null || TVShiftTo.SelectedNode.Level != 2)
                {
                    return;
                }
                string xID6From = TVShiftFrom.SelectedNode.Name;
                string xID6To = TVShiftTo.SelectedNode.Name;
                string xSQL = "UPDATE dbo.PTM_ResTransfer1 SET xStyleID = @xID6To WHERE xStyleID = @xID6From AND ";
                // Empty entries are dropped. With nothing checked, the statement ends in "IN ()",
                // which SQL Server rejects, so the catch returns and no rows change.
                string[] xValues = GetFilterValue().Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                List<string> xParamNames = new List<string>();
                for (int i = 0; i < xValues.Length; i++)
                    xParamNames.Add("@xValue" + i);
                xSQL += GetFilterBy() + " IN (" + string.Join(",", xParamNames) + ")";

                Cnn.Open();
                using (SqlCommand xCmd = new SqlCommand(xSQL, Cnn))
                {
                    xCmd.Parameters.AddWithValue("@xID6To", xID6To);
                    xCmd.Parameters.AddWithValue("@xID6From", xID6From);
                    for (int i = 0; i < xValues.Length; i++)
                        xCmd.Parameters.AddWithValue(xParamNames[i], xValues[i]);
                    xCmd.ExecuteNonQuery();
                }
            }
            catch
            {
                return;
            }
            finally
            {
                Cnn.Close();
                Cursor = Cursors.Default;
            }

        }
        /// <summary>
        /// Maps the filter node's text to a PTM_ResTransfer1 column name, and any unmatched text is
        /// returned unchanged. With no filter selected, reading Text throws and an empty string
        /// comes back.
        /// </summary>
        private string GetFilterBy()
        {
            try
            {
                string xTemp = TVShiftFilterBy.SelectedNode.Text;
                if (xTemp == "Proc1")
                {
                    return "xProc1";
                }
                if (xTemp == "Proc2")
                {
                    return "xProc2";
                }
                if (xTemp == "Proc3")
                {
                    return "xProc3";
                }
                if (xTemp == "Item")
                {
                    return "xItemID";
                }
                if (xTemp == "WF")
                {
                    return "xWFID9";
                }
                if (xTemp == "St")
                {
                    return "xSTID";
                }

                return xTemp;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Returns the names of the deepest nodes, comma-joined, for each node that is checked
        /// itself or has a checked ancestor. WF is walked two levels deep and every other filter
        /// three, so names at shallower levels are never collected. For example, a checked group
        /// "ABC" with leaves "ABC123X" and "ABC123Y" gives "ABC123X,ABC123Y".
        /// </summary>
        private string GetFilterValue()
        {
            try
            {
                string xTemp = "";
                if (TVShiftFilterBy.SelectedNode.Text == "WF")
                {
                    foreach (TreeNode x1 in TVShiftFilterValue.Nodes)
                    {
                        foreach (TreeNode x2 in x1.Nodes)
                        {
                            if ((x1.Checked == true) || (x2.Checked == true))
                                xTemp += "," + x2.Name;
                        }
                    }
                }
                else
                {
                    foreach (TreeNode x1 in TVShiftFilterValue.Nodes)
                    {
                        foreach (TreeNode x2 in x1.Nodes)
                        {
                            foreach (TreeNode x3 in x2.Nodes)
                            {
                                if ((x1.Checked == true) || (x2.Checked == true) || (x3.Checked == true))
                                    xTemp += "," + x3.Name;
                            }

                        }
                    }
                }
                // Each name was added with a leading comma, so dropping the first character yields
                // the list. An empty result stays empty.
                if (xTemp.Length > 0)
                {
                    xTemp = xTemp.Substring(1);
                }
                return xTemp;
            }
            catch
            {
                return "";
            }
        }
        /// <summary>
        /// Disposes the designer's components container only when called with disposing true, then
        /// lets the base Form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
