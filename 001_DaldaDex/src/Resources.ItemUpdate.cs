/*
 * Validates, applies and displays edits to entries of the shared in-memory resource list mLst. The
 * two validation methods read WinForms controls and may rewrite some boxes as defaults
 * (description, layer lag, count). On the first failing rule they show a message box and return
 * false. The update methods find an entry by ID, overwrite its fields and pass it to
 * IUpLoadSingle. Child IDs extend their parent's ID by three characters, so ID length (3, 6, 9 or
 * 12) decides which fields apply. The populate methods go the other way, filling tree views, list
 * boxes and text boxes from mLst.
 */
using CQBClasses;
using DaldaDex;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class Resources
    {

        /// <summary>
        /// Checks the edit form for the entry selected in TVItem before an update. The name and
        /// code uniqueness checks run before the empty checks, and the numeric checks run only when
        /// xCheckFor is "Item". Returns false on the first failure or on any exception. It also
        /// returns false, with no message, for a node keyed "-9999" or one whose key is not an mLst
        /// ID.
        /// </summary>
        public static bool IValidationUpdate(System.Windows.Forms.TreeView TVItem, System.Windows.Forms.TextBox txtItemCode, System.Windows.Forms.TextBox txtShortName, System.Windows.Forms.TextBox txtDesc, System.Windows.Forms.ListBox lstUnit, System.Windows.Forms.TextBox txtQuantity, System.Windows.Forms.TextBox txtRate, System.Windows.Forms.TextBox txtRateExec, string xCheckFor,
            System.Windows.Forms.TreeView TVType, System.Windows.Forms.TextBox txtLayerLag, System.Windows.Forms.TextBox txtPercent)
        {

            try
            {

                if (TVItem.SelectedNode == null)
                {
                    System.Windows.Forms.MessageBox.Show("Please select Resource Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                // The duplicate-name search runs only when the name was changed, so saving an
                // entry under its own name passes. The comparison ignores case, so renaming
                // "Steel" to "steel" skips the search entirely.
                if (xGetNameFromID(TVItem.SelectedNode.Name).ToLower() != txtShortName.Text.ToLower())
                {
                    if (mLst.Exists(p => p.xName.ToLower() == txtShortName.Text.ToLower()))
                    {
                        System.Windows.Forms.MessageBox.Show("Item Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                string xID = TVItem.SelectedNode.Name;

                // A node keyed "-9999" fails without any message.
                if (xID == "-9999")
                {
                    return false;
                }

                // The selected node's Name must be an ID in mLst, because the code comparison
                // below reads that entry.
                int xIndex = mLst.FindIndex(p => p.xID == xID);

                if (xIndex == -1) 
                {
                    return false;
                }

                // As with the name, the code must be unique only if it differs, ignoring case,
                // from the entry's own stored code.
                if (mLst[xIndex].xCode.ToLower() != txtItemCode.Text.ToLower())
                {
                    if (mLst.Exists(p => p.xCode.ToLower() == txtItemCode.Text.ToLower()))
                    {
                        System.Windows.Forms.MessageBox.Show("Item Code already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }


                // Emptiness is tested after the uniqueness checks. Whitespace-only code or name
                // still passes here, unlike the description, which is trimmed.
                if (txtItemCode.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Resource Code", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (txtShortName.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Short Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // A blank description is replaced in the text box itself, so a caller reading the
                // box afterwards gets the short name.
                if (txtDesc.Text.Trim() == "")
                {
                    txtDesc.Text = txtShortName.Text;
                }

                if (xCheckFor == "Item")
                {
                    if (TVItem.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please select Group Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // Parsing follows the current culture's number format. The parsed values are
                    // discarded; only whether the text parses counts.
                    if (!Double.TryParse(txtQuantity.Text, out double xQty))
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid Quantity", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    if (!Double.TryParse(txtRate.Text, out double xRate))
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid Rate", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    if (!Double.TryParse(txtRateExec.Text, out double xRateExec))
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid Rate of Execution", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }


                    if (lstUnit.SelectedIndex == -1)
                    {
                        System.Windows.Forms.MessageBox.Show("Please select the Unit", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }


                    // A non-numeric layer lag, or one outside the short range of -32768 to 32767,
                    // is not an error. The box is reset instead, so "40000" becomes "0".
                    if (!Int16.TryParse(txtLayerLag.Text, out short xLayerLag))
                    {
                        txtLayerLag.Text = "0";
                    }

                    // Unlike the other failures, this message box has no caption or icon.
                    if (!double.TryParse(txtPercent.Text, out double xPercent))
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid Percent");
                        return false;
                    }

                }


                else if (xCheckFor == "Group")
                {
                    // For groups the unit selection is cleared. Any xCheckFor other than "Item" or
                    // "Group" skips both branches and passes.
                    lstUnit.SelectedIndex = -1;
                }

                return true;
            }
            catch 
            {
                return false;
            }

        }

        /// <summary>
        /// Tree-based variant. The resource node must sit at Level 2, where roots are Level 0. The
        /// unit comes from TVUnit and must be a Level 1 node. Entries whose ID starts with "2" also
        /// need a count.
        /// </summary>
        public static bool IValidationUpdate9(System.Windows.Forms.TreeView TVItem, System.Windows.Forms.TextBox txtItemCode, System.Windows.Forms.TextBox txtShortName, System.Windows.Forms.TextBox txtDesc, System.Windows.Forms.TreeView TVUnit, System.Windows.Forms.TextBox txtQuantity, System.Windows.Forms.TextBox txtRate, System.Windows.Forms.TextBox txtRateExec, string xCheckFor,
          System.Windows.Forms.TextBox txtLayerLag, System.Windows.Forms.TextBox txtPercent, System.Windows.Forms.TextBox txtItemCount)
        {

            try
            {

                // Selecting a root or a first-tier node fails here before any other check.
                if (TVItem.SelectedNode == null || TVItem.SelectedNode.Level != 2)
                {
                    System.Windows.Forms.MessageBox.Show("Please select Resource Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (xGetNameFromID(TVItem.SelectedNode.Name).ToLower() != txtShortName.Text.ToLower())
                {
                    if (mLst.Exists(p => p.xName.ToLower() == txtShortName.Text.ToLower()))
                    {
                        System.Windows.Forms.MessageBox.Show("Item Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }

                string xID = TVItem.SelectedNode.Name;

                if (xID == "-9999")
                {
                    return false;
                }

                int xIndex = mLst.FindIndex(p => p.xID == xID);

                if (xIndex == -1)
                {
                    return false;
                }

                if (mLst[xIndex].xCode.ToLower() != txtItemCode.Text.ToLower())
                {
                    if (mLst.Exists(p => p.xCode.ToLower() == txtItemCode.Text.ToLower()))
                    {
                        System.Windows.Forms.MessageBox.Show("Item Code already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                }


                if (txtItemCode.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Resource Code", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (txtShortName.Text == "")
                {
                    System.Windows.Forms.MessageBox.Show("Invalid Short Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (txtDesc.Text.Trim() == "")
                {
                    txtDesc.Text = txtShortName.Text;
                }

                if (xCheckFor == "Item")
                {
                    if (TVItem.SelectedNode == null)
                    {
                        System.Windows.Forms.MessageBox.Show("Please select Group Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    if (!Double.TryParse(txtQuantity.Text, out double xQty))
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid Quantity", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    if (!Double.TryParse(txtRate.Text, out double xRate))
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid Rate", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    if (!Double.TryParse(txtRateExec.Text, out double xRateExec))
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid Rate of Execution", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // A top-level unit node is rejected; only its child nodes count as units.
                    if (TVUnit.SelectedNode == null || TVUnit.SelectedNode.Level != 1)
                    {
                        System.Windows.Forms.MessageBox.Show("Please select the Unit", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    if (!Int16.TryParse(txtLayerLag.Text, out short xLayerLag))
                    {
                        txtLayerLag.Text = "0";
                    }

                    if (!double.TryParse(txtPercent.Text, out double xPercent))
                    {
                        System.Windows.Forms.MessageBox.Show("Invalid Percent");
                        return false;
                    }

                }

                // The count rule applies whatever xCheckFor is. An empty count is filled with "1"
                // in the box; any other text must parse as a double, so "2.5" passes and "two"
                // fails.
                if (TVItem.SelectedNode.Name.Substring(0, 1) == "2")
                {
                    if (txtItemCount.Text == "")
                    {
                        txtItemCount.Text = "1";
                    }
                    else
                    {
                        if (!Double.TryParse(txtItemCount.Text.Trim(), out double xCount))
                        {
                            System.Windows.Forms.MessageBox.Show("Invalid Count", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                            return false;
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

        /// <summary>
        /// Writes edited values into the mLst entry with this ID, then uploads it. A missing ID
        /// returns without doing anything. IDs of 3 or 6 characters update only the codes, texts
        /// and percent. IDs of 9 characters update every field passed in. Entries with other ID
        /// lengths are uploaded unchanged.
        /// </summary>
        private static void IUpdate(SqlConnection DBCQConn, string xID, string xItemCode, string xItemRefCode1, string xItemRefCode2, string xItemDesc, string xShortName, string xUnitID, double xRate, double xQuantity, double xRateExec, char CompletionBy, double xLength, double xWidth, string xFixedDuration, Int16 xLayerLag, double xPercent)
        {
            try
            {
                Resource xResource = mLst.Find(p => p.xID == xID);

                if (xResource == null)
                {
                    return;
                }

                if (xID.Length == 3)
                {
                    xResource.xCode = xItemCode;
                    xResource.xRefCode1 = xItemRefCode1;
                    xResource.xRefCode2 = xItemRefCode2;
                    xResource.xDescription = xItemDesc;
                    xResource.xName = xShortName;
                    xResource.xPercent = xPercent;
                }
                else if (xID.Length == 6)
                {
                    xResource.xCode = xItemCode;
                    xResource.xRefCode1 = xItemRefCode1;
                    xResource.xRefCode2 = xItemRefCode2;
                    xResource.xDescription = xItemDesc;
                    xResource.xName = xShortName;
                    xResource.xPercent = xPercent;
                }
                else if (xID.Length == 9)
                {
                    xResource.xCode = xItemCode;
                    xResource.xRefCode1 = xItemRefCode1;
                    xResource.xRefCode2 = xItemRefCode2;
                    xResource.xDescription = xItemDesc;
                    xResource.xName = xShortName;
                    // Unit, rates, quantity, completion mode, size, duration and layer lag are
                    // stored only for 9-character IDs.
                    xResource.xUnitID = xUnitID;
                    xResource.xRate = xRate;
                    xResource.xQuantityT = xQuantity;
                    // Amount is recomputed rather than passed in; for example, quantity 12.5 at
                    // rate 40 gives 500.
                    xResource.xAmount = xQuantity * xRate;
                    xResource.xRateExec = xRateExec;
                    xResource.xCompletionBy = CompletionBy;
                    xResource.xDepth = xLength;
                    xResource.xWidth = xWidth;
                    // Convert.ToInt16 returns 0 for a null string but throws for an empty or
                    // non-numeric one. The throw lands in the empty catch after the earlier fields
                    // have changed, so the upload is skipped.
                    xResource.xFixedDuration = Convert.ToInt16(xFixedDuration);
                    xResource.xLayerLag = xLayerLag;
                    xResource.xPercent = xPercent;
                }

                IUpLoadSingle(DBCQConn, xResource);
            }
            catch
            {
            }
        }
        
        /// <summary>
        /// Unlike IUpdate, this sets every field whatever the ID length, including xSumActivity and
        /// xCount. Amount is again recomputed as quantity times rate.
        /// </summary>
        private static void IUpdate9(SqlConnection DBCQConn, string xID, string xItemCode, string xRefCode1, string xRefCode2, string xItemDesc, string xShortName, string xUnitID, double xRate, double xQuantityT, double xRateExec, char CompletionBy, double xLength, double xWidth, string xFixedDuration, Int16 xLayerLag, double xPercent, bool xSumActivity, double xCount)
        {
            try
            {
                Resource xResource = mLst.Find(p => p.xID == xID);

                if (xResource == null)
                {
                    return;
                }

                xResource.xCode = xItemCode;
                xResource.xRefCode1 = xRefCode1;
                xResource.xRefCode2 = xRefCode2;
                xResource.xDescription = xItemDesc;
                xResource.xName = xShortName;
                xResource.xUnitID = xUnitID;
                xResource.xRate = xRate;
                xResource.xQuantityT = xQuantityT;
                xResource.xAmount = xQuantityT * xRate;
                xResource.xRateExec = xRateExec;
                xResource.xCompletionBy = CompletionBy;
                xResource.xDepth = xLength;
                xResource.xWidth = xWidth;
                // An empty duration stores 0; an invalid duration string throws here, after code,
                // name, unit, rate and amount are already changed in memory; the remaining fields
                // keep their old values and nothing is uploaded.
                xResource.xFixedDuration = string.IsNullOrWhiteSpace(xFixedDuration) ? (short)0 : Convert.ToInt16(xFixedDuration);
                xResource.xLayerLag = xLayerLag;
                xResource.xPercent = xPercent;
                xResource.xSumActivity = xSumActivity;
                xResource.xCount = xCount;

                IUpLoadSingle(DBCQConn, xResource);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Sets xQuantityE equal to xQuantityT on every row of PTM_PrjResource, since the statement
        /// has no WHERE clause. Entries in mLst are not changed by this call, and any failure is
        /// swallowed.
        /// </summary>
        public static void IUpdate_Assign_BoqTodes(SqlConnection DBConn) 
        {
            try 
            {
                string xUpdateCmd =  "UPDATE [dbo].[PTM_PrjResource] SET xQuantityE = xQuantityT ";

                CQSQL.ExeNonQuery(DBConn, xUpdateCmd, false);
            }
            catch 
            {

            }
        }

        /// <summary>
        /// Rebuilds xTV from the 9-character entries whose first six characters equal xSTRType, in
        /// xSeqNo order. Each node is keyed by ID and labelled by name. With xShowActivity, each
        /// node also gets the 12-character entries whose first nine characters are its ID.
        /// </summary>
        public static void IPopTVSTRItems(System.Windows.Forms.TreeView xTV, string xSTRType, bool xShowActivity = false)
        {
            try
            {
                xTV.Nodes.Clear();

                // The length test runs before Substring, so shorter IDs are filtered out before
                // they could throw.
                List<Resource> xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xSTRType).OrderBy(p => p.xSeqNo).ToList();

                for (int i = 0; i < xLst.Count; i++)
                {
                    TreeNode xNode = xTV.Nodes.Add(xLst[i].xID, xLst[i].xName);

                    if (xShowActivity)
                    {
                        // mLst is searched once per listed entry, and children are sorted by
                        // xSeqNo independently of their parent.
                        List<Resource> xLst1 = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xLst[i].xID).OrderBy(p => p.xSeqNo).ToList();

                        for (int j = 0; j < xLst1.Count; j++)
                        {
                            xNode.Nodes.Add(xLst1[j].xID, xLst1[j].xName);
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Lists the names of all 6-character entries in a CheckedListBox, ticking each one
        /// according to its xShow flag.
        /// </summary>
        public static void IPopItemList(CheckedListBox lst) 
        {
            try 
            {
                lst.Items.Clear();

                // With an empty mLst the box is left cleared.
                if (mLst.Count == 0) 
                {
                    return;
                }

                // xSeqNo is ordered numerically through Convert.ToInt64, so 10 follows 9. A value
                // that fails conversion throws during ToList, before any item is added, so the box
                // stays empty.
                List<Resource> xLst = mLst.FindAll(p => p.xID.Length == 6).OrderBy(p => Convert.ToInt64(p.xSeqNo)).ToList();

                for (int i = 0; i < xLst.Count; i++) 
                {
                    // The index returned by Add is used to set the check state of exactly the item
                    // just added.
                    int xIndex = lst.Items.Add(xLst[i].xName);

                    if (xLst[i].xShow)
                    {
                        lst.SetItemChecked(xIndex, true);
                    }
                    else 
                    {
                        lst.SetItemChecked(xIndex, false);
                    }
                }
            }

            catch 
            {

            }
        }

        /// <summary>
        /// Fills the item form from the mLst entry of the selected node. Code, reference codes,
        /// name, description, percent and count are set for any entry. Numeric and unit fields are
        /// set only for 6- or 9-character IDs; other lengths get blank numeric boxes and a duration
        /// of "0".
        /// </summary>
        public static void IPopInRev(System.Windows.Forms.TreeView TVItem, System.Windows.Forms.TextBox txtItemCode, System.Windows.Forms.TextBox txtRefCode1, System.Windows.Forms.TextBox txtRefCode2, System.Windows.Forms.TextBox txtShortName, System.Windows.Forms.TextBox txtDesc, System.Windows.Forms.TreeView TVUnit, System.Windows.Forms.TextBox txtQuantity, System.Windows.Forms.TextBox txtRate, System.Windows.Forms.TextBox txtRateExec, System.Windows.Forms.TextBox txtAmount,
        List<System.Windows.Forms.RadioButton> lstRB, System.Windows.Forms.TextBox txtLength, System.Windows.Forms.TextBox txtWidth, System.Windows.Forms.TextBox txtFixedDuration, System.Windows.Forms.TextBox txtLayerLag, System.Windows.Forms.TextBox txtPercent, System.Windows.Forms.CheckBox chkSumActivity, System.Windows.Forms.ComboBox cmbType, System.Windows.Forms.TextBox txtCount)
        {
            try
            {
                if (TVItem.SelectedNode == null)
                {
                    return;
                }

                Resource xResource = mLst.Find(p => p.xID == TVItem.SelectedNode.Name);

                if (xResource == null)
                {
                    return;
                }

                // txtCount is only ever made visible here, never hidden. It stays visible after a
                // later selection of another entry unless the caller hides it.
                if (xResource.xID.Substring(0, 1) == "2")
                {
                    txtCount.Visible = true;
                }

                txtItemCode.Text = xResource.xCode;
                txtRefCode1.Text = xResource.xRefCode1;
                txtRefCode2.Text = xResource.xRefCode2;
                txtShortName.Text = xResource.xName;
                txtDesc.Text = xResource.xDescription;
                txtPercent.Text = xResource.xPercent.ToString();
                txtCount.Text = xResource.xCount.ToString();

                if (xResource.xID.Length == 6 || xResource.xID.Length == 9)
                {
                    
                    txtRate.Text = xResource.xRate.ToString();
                    txtQuantity.Text = (xResource.xQuantityT).ToString();
                    txtAmount.Text = xResource.xAmount.ToString();
                    txtRateExec.Text = xResource.xRateExec.ToString();
                    
                    Units.xGetNameFromID(xResource.xUnitID);

                    // The unit is found by key: the first three characters of the unit ID name its
                    // parent node. A missing key yields a null node and throws. The catch then
                    // leaves the completion buttons, size, duration, layer lag and sum flag
                    // showing their previous values.
                    TVUnit.SelectedNode = TVUnit.Nodes[xResource.xUnitID.Substring(0, 3)].Nodes[xResource.xUnitID];
                    TVUnit.Nodes[xResource.xUnitID.Substring(0, 3)].Expand();


                    // 'Q' checks the first radio button and any other value checks the second, so
                    // lstRB needs at least two buttons.
                    if (xResource.xCompletionBy == 'Q')
                    {
                        lstRB[0].Checked = true;
                    }
                    else
                    {
                        lstRB[1].Checked = true;
                    }


                    txtLength.Text = xResource.xDepth.ToString();
                    txtWidth.Text = xResource.xWidth.ToString();

                    txtFixedDuration.Text = xResource.xFixedDuration.ToString();
                    txtLayerLag.Text = xResource.xLayerLag.ToString();
                    txtPercent.Text = xResource.xPercent.ToString();
                    chkSumActivity.Checked = xResource.xSumActivity;
                }
                else 
                {
                    // For IDs that are neither 6 nor 9 characters, the unit tree, completion
                    // buttons, size, layer lag and sum flag keep whatever they showed before.
                    txtRate.Text = "";
                    txtQuantity.Text = "";
                    txtAmount.Text = "";
                    txtRateExec.Text = "";
                    txtFixedDuration.Text = "0";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the group form from the entry of the selected node, with the group cost box
        /// showing xPercent. Returns without changing anything when no node is selected or its key
        /// is not in mLst.
        /// </summary>
        public static void IPopGroupInRev(System.Windows.Forms.TreeView TVItem, System.Windows.Forms.TextBox txtGroupCode, System.Windows.Forms.TextBox txtGrpRefCode1, System.Windows.Forms.TextBox txtGrpRefCode2, System.Windows.Forms.TextBox txtShortName, System.Windows.Forms.TextBox txtDesc, System.Windows.Forms.ComboBox cmbType, System.Windows.Forms.TextBox txtGrpCost)
        {
            try
            {
                if (TVItem.SelectedNode == null)
                {
                    return;
                }

                Resource xResource = mLst.Find(p => p.xID == TVItem.SelectedNode.Name);

                if (xResource == null)
                {
                    return;
                }

                txtGroupCode.Text = xResource.xCode;
                txtGrpRefCode1.Text = xResource.xRefCode1;
                txtGrpRefCode2.Text = xResource.xRefCode2;
                txtShortName.Text = xResource.xName;
                txtDesc.Text = xResource.xDescription;
                txtGrpCost.Text = xResource.xPercent.ToString();
            }
            catch
            {
            }
        }
    }
}
