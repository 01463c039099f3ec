/*
 * Keeps resources in one shared in-memory list and shows them as a tree whose depth is encoded by
 * ID length: 3-, 6- and 9-character IDs form the upper levels, and a 12-character activity ID
 * starts with its 9-character parent ID. IPopTV builds the upper three levels, and the xPopTV12
 * overloads hang activities under each 9-character node in sequence order. The Activity methods
 * read form controls, validate them, change the list, write the changed record through the upload
 * and delete helpers, and then rebuild the tree. Activities are tree nodes at Level 3, and each
 * node's Name holds the resource ID, which every selection-based method relies on.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;


namespace DaldaDex
    {
    public partial class Resources
    {
        /// <summary>
        /// Shared by every level of the hierarchy. Each lookup, ID allocation and tree build
        /// filters this list by ID length and prefix, so an empty list gives an empty tree and
        /// first-of-kind IDs.
        /// </summary>
        static List<Resource> mLst = new List<Resource>();
        public partial class Activity
        {

            /// <summary>
            /// Exact, case-sensitive match on the name across all levels, not only activities. The
            /// case-insensitive duplicate checks used when adding are in xValidationAdd.
            /// </summary>
            public static bool Exists(string WBSName)
            {
                try
                {
                    return mLst.Exists(p => p.xName == WBSName);
                }
                catch
                {
                    return false;
                }
            }
            /// <summary>
            /// Exact, case-sensitive match on the full ID at any level.
            /// </summary>
            public static bool IDExists(string xID)
            {
                try
                {
                    return mLst.Exists(p => p.xID == xID);
                }
                catch
                {
                    return false;
                }
            }
            /// <summary>
            /// Returns the next free 12-character ID under a 9-character parent by taking the
            /// numerically largest sibling ID and adding one. With no siblings, the first ID is the
            /// parent followed by "101". For parent "123456789" with siblings ending 101 and 102,
            /// the result is "123456789103". Returns "" if a conversion throws.
            /// </summary>
            static string GetNewID(string xID9)
            {
                try
                {
                    if (mLst.Count == 0)
                        return xID9 + "101";
                    var xL = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9).OrderByDescending(p => Convert.ToInt64(p.xID)).ToList();
                    if (xL.Count == 0)
                        return xID9 + "101";
                    return (Convert.ToInt64(xL[0].xID) + 1).ToString();
                }
                catch
                {
                    return "";
                }
            }
            /// <summary>
            /// Gives one above the highest sequence number among the parent's activities, starts at
            /// 100001 when there are none, and returns 0 if anything throws.
            /// </summary>
            static int GetNewSeqNo(string xID9)
            {
                try
                {
                    if (mLst.Count == 0)
                        return 100001;
                    var xL = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9).OrderByDescending(p => Convert.ToInt64(p.xSeqNo)).ToList();
                    if (xL.Count == 0)
                        return 100001;
                    return (xL[0].xSeqNo) + 1;
                }
                catch
                {
                    return 0;
                }
            }
            /// <summary>
            /// Ascending sequence order is the order the tree shows and the order MoveUpOrDown12
            /// swaps within.
            /// </summary>
            public static List<Resource> GetList12FromID9(string xID9)
            {
                try
                {
                    return mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9).OrderBy(p => p.xSeqNo).ToList();
                }
                catch
                {
                    return new List<Resource>();
                }
            }
            /// <summary>
            /// Find yields null when no ID matches. The empty Resource is returned only when the
            /// search itself throws.
            /// </summary>
            public static Resource GetByID(string xID)
            {
                try
                {
                    return mLst.Find(p => p.xID == xID);
                }
                catch
                {
                    return new Resource();
                }
            }
            /// <summary>
            /// Moves the selected activity one place among its siblings by swapping sequence
            /// numbers with its neighbour. It then saves the siblings, rebuilds the tree and
            /// reselects the moved node.
            /// </summary>
            public static void MoveUpOrDown12(SqlConnection DBCQConn, TreeView TV, string xFlagLinOrNonLin, bool MoveUp)
            {
                try
                {
                    // BeginUpdate runs before the guard returns, and EndUpdate sits in finally, so
                    // every early return still re-enables drawing.
                    TV.BeginUpdate();
                    if (TV.SelectedNode == null || TV.SelectedNode.Level != 3)
                        return;
                    string xID12 = TV.SelectedNode.Name;
                    List<Resource> xLst = new List<Resource>();
                    if (xID12.Length != 12)
                        return;
                    string xID9 = xID12.Substring(0, 9);
                    xLst = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xID9);
                    if (xLst.Count < 2)
                        return;
                    xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList<Resource>();
                    // A swap only changes the order if sequence numbers differ, so duplicates are
                    // first replaced by the positions 0, 1, 2 and so on.
                    if (xLst.Count() != xLst.Select(p => p.xSeqNo).Distinct().Count())
                    {
                        for (int i = 0; i < xLst.Count(); i++)
                            xLst[i].xSeqNo = i;
                    }
                    // Reversing turns a move down into the same swap-with-previous step: the
                    // previous item in the reversed list is the next one in display order.
                    if (MoveUp == false)
                        xLst.Reverse();
                    // The node is already first in the chosen direction, so there is nothing to
                    // swap.
                    if (xLst[0].xID == xID12)
                        return;
                    // Example: A, B and C have sequence 100001, 100002 and 100003, and B is
                    // selected. Moving up swaps B with A, so B gets 100001 and A gets 100002.
                    // Moving down works on C, B, A and gives B 100003 and C 100002.
                    for (int i = 1; i < xLst.Count; i++)
                    {
                        if (xLst[i].xID == xID12)
                        {
                            int xTmp = xLst[i].xSeqNo;
                            xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                            xLst[i - 1].xSeqNo = xTmp;
                        }
                    }
                    // Only sequence numbers changed in memory, so the whole sibling group under
                    // the 9-character parent is written back before the tree is rebuilt from the
                    // list.
                    IUpLoad12ByID9(DBCQConn, xID9);
                    xPopTV12(TV, xFlagLinOrNonLin);
                    PTMFunctions.SelectNode12ByID(TV, xID12);
                }
                catch
                {
                }
                finally
                {
                    TV.EndUpdate();
                }
            }
            /// <summary>
            /// Removes the selected activity after a Yes/No confirmation. Any node not at Level 3
            /// is refused with a message.
            /// </summary>
            public static void Delete12(SqlConnection DBCQConn, TreeView TV, string xFlagLinOrNonLin)
            {
                try
                {
                    if (TV.SelectedNode == null || TV.SelectedNode.Level != 3)
                    {
                        MessageBox.Show("Please Select The Activity From The List.",
                    GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    if (MessageBox.Show("Do You Want To Delete Selected Activity ?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Warning) == DialogResult.No)
                        return;
                    string xID12 = TV.SelectedNode.Name;
                    string xID9 = xID12.Substring(0, 9);
                    // The record leaves the list before the database delete and the rebuild, so
                    // the rebuilt tree no longer shows it.
                    mLst.RemoveAll(p => p.xID == xID12);
                    IDBDeleteSingle(DBCQConn, xID12);
                    xPopTV12(TV, xFlagLinOrNonLin);
                    // The rebuild discards the old node, so the 9-character parent is selected and
                    // expanded to keep the user's place.
                    PTMFunctions.SelectNode9ByID(TV, xID9);
                    TV.SelectedNode.Expand();
                }
                catch
                {
                }
            }
            /// <summary>
            /// Entry point for the add form. It trims the name, description and code in their text
            /// boxes, validates them, and returns the new ID. "-9999" means validation rejected the
            /// input, "-999" means an exception, and "" comes from Add when building or saving
            /// fails.
            /// </summary>
            public static string xAddClick(SqlConnection DBCQConn, TreeView TV, TextBox txtCode, TextBox txtName, TextBox txtDesc, TreeView TVUnit, TextBox txtQuantity, TextBox txtRate, TextBox txtAmt)
            {
                try
                {
                    // Works whether the selection is the 9-character parent or one of its
                    // activities, since both names start with the parent ID. A missing selection
                    // throws and yields "-999".
                    string xParentID = TV.SelectedNode.Name.Substring(0, 9);
                    txtName.Text = txtName.Text.Trim();
                    txtDesc.Text = txtDesc.Text.Trim();
                    txtCode.Text = txtCode.Text.Trim();
                    if (xValidationAdd(TV, txtCode, txtName, txtDesc, TVUnit, txtQuantity, txtRate, txtAmt) == false)
                        return "-9999";
                    string xUnit = TVUnit.SelectedNode.Name;
                    return Add(DBCQConn, xParentID, txtName.Text, txtCode.Text, txtDesc.Text, xUnit, txtQuantity.Text, txtRate.Text, txtAmt.Text);
                }
                catch
                {
                    return "-999";
                }
            }
            /// <summary>
            /// Checks run in a fixed order and stop at the first failure with a message box. Name
            /// and code must be unique ignoring case across the whole list, not only among
            /// siblings. Quantity, rate and amount must parse as double, and the unit selection
            /// must be a Level 1 node.
            /// </summary>
            public static bool xValidationAdd(TreeView TVItem, TextBox txtItemCode, TextBox txtName, TextBox txtDesc, TreeView TVUnit, TextBox txtQuantity, TextBox txtRate, TextBox txtAmt)
            {
                try
                {
                    if (mLst.Exists(p => p.xName.ToLower() == txtName.Text.ToLower()) == true)
                    {
                        MessageBox.Show("Item Name is already exists",
                                      GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (mLst.Exists(p => p.xCode.ToLower() == txtItemCode.Text.ToLower()) == true)
                    {
                        MessageBox.Show("Item Code is already exists",
                                      GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // Empty fields are reported only after the uniqueness checks pass.
                    if (txtName.Text == "")
                    {
                        MessageBox.Show("Invalid Resource Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (txtItemCode.Text == "")
                    {
                        MessageBox.Show("Invalid Resource Code", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }


                    // Fills a blank description from the name by writing into the text box, so the
                    // caller later passes the filled value to Add.
                    if (txtDesc.Text == "")
                        txtDesc.Text = txtName.Text;
                    double xTmpD = 0;
                    double xTmpD1 = 0, xTmpD2 = 0;
                    if (double.TryParse(txtQuantity.Text, out xTmpD) == false)
                    {
                        MessageBox.Show("Invalid Quantity", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (double.TryParse(txtRate.Text, out xTmpD1) == false)
                    {
                        MessageBox.Show("Invalid Rate", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (TVUnit.SelectedNode == null || TVUnit.SelectedNode.Level != 1)
                    {
                        MessageBox.Show("Please select the Unit", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    // The amount only has to parse. Add ignores it and recomputes quantity times
                    // rate.
                    if (double.TryParse(txtAmt.Text, out xTmpD2) == false)
                    {
                        MessageBox.Show("Invalid Amount", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    return true;

                }
                catch
                {
                    return false;
                }
            }
            /// <summary>
            /// Builds the new activity, adds it to the shared list and saves it, returning its ID,
            /// or "" on any failure.
            /// </summary>
            static string Add(SqlConnection DBCQConn, string xParentID, string xName, string xCode, string xDesc, string xUnit, string xQuantity, string xRate, string xAmt)
            {
                try
                {
                    Resource xNewNew = new Resource();
                    xNewNew.xID = GetNewID(xParentID);
                    xNewNew.xName = xName;
                    xNewNew.xDescription = xDesc;
                    xNewNew.xUnitID = xUnit;
                    xNewNew.xQuantityT = Convert.ToDouble(xQuantity);
                    xNewNew.xRate = Convert.ToDouble(xRate);
                    // The stored amount is always quantity times rate, whatever the amount box
                    // holds; for example, 2.5 and 40 give 100.
                    xNewNew.xAmount = Convert.ToDouble(xQuantity) * Convert.ToDouble(xRate);
                    // Places the activity last among its siblings. Both ID and sequence are
                    // computed before mLst.Add, so the new record is never counted against itself.
                    xNewNew.xSeqNo = GetNewSeqNo(xParentID);
                    xNewNew.xCode = xCode;
                    xNewNew.xCompletionBy = 'Q';
                    mLst.Add(xNewNew);
                    IUpLoadSingle(DBCQConn, xNewNew);
                    return xNewNew.xID;
                }
                catch
                {
                    return "";
                }
            }
            /// <summary>
            /// Applies the edit form to the selected activity after ValidationUpdate accepts it.
            /// </summary>
            public static void UpdateClick(SqlConnection DBCQConn, TreeView TV, TextBox txtName, TextBox txtCode, TextBox txtDesc, TreeView TVUnit, TextBox txtQuantity, TextBox txtRate, TextBox txtAmt)
            {
                try
                {
                    if (TV.SelectedNode == null)
                        return;
                    // This message does not end the call. ValidationUpdate repeats the Level 3
                    // check and returns false, so no update happens for other nodes.
                    if (TV.SelectedNode.Level != 3)
                    {
                        MessageBox.Show("Select a WBS To Update");
                    }
                    string xParentID = TV.SelectedNode.Name.Substring(0, 9);
                    string xUnit = TVUnit.SelectedNode.Name;
                    if (ValidationUpdate(xParentID, TV, txtName, txtCode, txtDesc, TVUnit, txtQuantity, txtRate, txtAmt) == false)
                        return;
                    Update(DBCQConn, TV.SelectedNode.Name, txtName.Text, txtCode.Text, txtDesc.Text, xUnit, txtQuantity.Text, txtRate.Text, txtAmt.Text);
                }
                catch
                {
                }
            }
            /// <summary>
            /// A name clash counts only when the name differs from the node's current text, so
            /// saving an unchanged name passes. The code is not checked for duplicates. A blank
            /// description or code is filled from the name in the text boxes, and the ID must exist
            /// in the list. The number and unit checks match xValidationAdd.
            /// </summary>
            public static bool ValidationUpdate(string xParentID, TreeView TV, TextBox txtName, TextBox txtCode, TextBox txtDesc, TreeView TVUnit,
       TextBox txtQuantity, TextBox txtRate, TextBox txtAmt)
            {
                try
                {
                    if (TV.SelectedNode == null || TV.SelectedNode.Level != 3)
                    {
                        MessageBox.Show("Please select Resource Name", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (TV.SelectedNode.Text.ToLower() != txtName.Text.ToLower() && mLst.Exists(p => p.xName.ToLower() == txtName.Text.ToLower()))
                    {
                        MessageBox.Show("Item Name already exists", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (txtDesc.Text == "")
                        txtDesc.Text = txtName.Text;
                    if (txtCode.Text.Trim() == "")
                        txtCode.Text = txtName.Text;

                    string xID = TV.SelectedNode.Name;
                    // A node named "-9999" is refused; this is the same value xAddClick returns
                    // when validation fails.
                    if (xID == "-9999")
                        return false;
                    if (mLst.FindIndex(p => p.xID == xID) == -1)
                        return false;
                    double xTmpD = 0; 
                          double xTmpD1 = 0, xTmpD2 = 0;
                    if (double.TryParse(txtQuantity.Text, out xTmpD) == false)
                    {
                        MessageBox.Show("Invalid Quantity", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (double.TryParse(txtRate.Text, out xTmpD1) == false)
                    {
                        MessageBox.Show("Invalid Rate", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (TVUnit.SelectedNode == null || TVUnit.SelectedNode.Level != 1)
                    {
                        MessageBox.Show("Please select the Unit", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    if (double.TryParse(txtAmt.Text, out xTmpD2) == false)
                    {
                        MessageBox.Show("Invalid Amount", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }
                    return true;

                }
                catch
                {
                    return false;
                }
            }
            /// <summary>
            /// Overwrites the editable fields of the matching record in place and saves it. ID,
            /// sequence number and completion flag keep their values, and an unknown ID returns
            /// without change. The amount is again quantity times rate.
            /// </summary>
            static void Update(SqlConnection DBCQConn, string xID, string xName, string xCode, string xDesc, string xUnit, string xQuantity, string xRate, string xAmt)
            {
                try
                {
                    Resource TmpRec = mLst.Find(p => p.xID == xID);
                    if (TmpRec == null)
                        return;
                    TmpRec.xName = xName;
                    TmpRec.xCode = xCode;
                    TmpRec.xDescription = xDesc;
                    TmpRec.xQuantityT = Convert.ToDouble(xQuantity);
                    TmpRec.xRate = Convert.ToDouble(xRate);
                    TmpRec.xAmount = Convert.ToDouble(xQuantity) * Convert.ToDouble(xRate);
                    TmpRec.xUnitID = xUnit;
                    IUpLoadSingle(DBCQConn, TmpRec);
                }
                catch
                {
                }
            }
            /// <summary>
            /// Fills the edit form from the record with the given ID. An unknown ID leaves the
            /// controls unchanged.
            /// </summary>
            public static void PopInRev(string xID, TextBox txtName, TextBox txtCode, TextBox txtDesc, TreeView TVUnit, TextBox txtQuantity, TextBox txtRate, TextBox txtAmt)
            {
                try
                {
                    Resource MyRes = mLst.Find(p => p.xID == xID);
                    if (MyRes == null)
                        return;
                    txtName.Text = MyRes.xName;
                    txtDesc.Text = MyRes.xDescription;
                    txtCode.Text = MyRes.xCode;
                    txtQuantity.Text = MyRes.xQuantityT.ToString();
                    txtRate.Text = MyRes.xRate.ToString();
                    txtAmt.Text = MyRes.xAmount.ToString();
                    Units.xGetNameFromID(MyRes.xUnitID);
                    // The first three characters of a unit ID name its group node, and the full ID
                    // names the child. A unit missing from TVUnit makes the indexer return null,
                    // the access throws, and the previous unit selection stays.
                    TVUnit.SelectedNode = TVUnit.Nodes[MyRes.xUnitID.Substring(0, 3)].Nodes[MyRes.xUnitID];
                }
                catch
                {
                }
            }
            /// <summary>
            /// Rebuilds the upper levels with no first-character filter ("0"), then appends each
            /// 9-character node's activities in sequence order. With PopItems false, existing nodes
            /// are reused without clearing, so they must not already hold activity children, or
            /// those would appear twice.
            /// </summary>
            public static void xPopTV12(TreeView TV, bool PopItems = true)
            {
                try
                {
                    if (PopItems)
                        IPopTV(TV, "0", false);
                    foreach (TreeNode xNode3 in TV.Nodes)
                    {
                        foreach (TreeNode xNode6 in xNode3.Nodes)
                        {
                            foreach (TreeNode xNode9 in xNode6.Nodes)
                            {
                                foreach (Resource xObj in GetList12FromID9(xNode9.Name))
                                    xNode9.Nodes.Add(xObj.xID, xObj.xName);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            /// <summary>
            /// Refreshes a single 9-character node. Clearing first means repeated calls replace its
            /// activities instead of adding copies.
            /// </summary>
            public static void xPopTVNode(TreeNode xNode9)
            {
                try
                {
                    xNode9.Nodes.Clear();
                    foreach (Resource xObj in GetList12FromID9(xNode9.Name))
                        xNode9.Nodes.Add(xObj.xID, xObj.xName);
                }
                catch
                {
                }

            }
            /// <summary>
            /// Same as the other overload, but passes the first-character filter to IPopTV, so only
            /// matching groups and their descendants receive activities.
            /// </summary>
            public static void xPopTV12(TreeView TV, string xFlagLinOrNonLin, bool PopItems = true)
            {
                try
                {
                    if (PopItems)
                        IPopTV(TV, xFlagLinOrNonLin, false);
                    foreach (TreeNode xNode3 in TV.Nodes)
                    {
                        foreach (TreeNode xNode6 in xNode3.Nodes)
                        {
                            foreach (TreeNode xNode9 in xNode6.Nodes)
                            {
                                foreach (Resource xObj in GetList12FromID9(xNode9.Name))
                                    xNode9.Nodes.Add(xObj.xID, xObj.xName);
                            }
                        }
                    }
                }
                catch
                {
                }
            }
            /// <summary>
            /// Add path for a form without quantity, rate and amount. It trims the fields,
            /// validates them with xIDCValidationAdd and adds an activity with the given type. It
            /// returns "-9999" on rejected input and "" on an exception, unlike xAddClick's "-999".
            /// </summary>
            public static string xIDCAdd12(SqlConnection DBCQConn, TreeView TV, TextBox txtCode, TextBox txtName, TextBox txtDesc, TreeView TVUnit, string xType)
            {
                try
                {
                    string xParentID = TV.SelectedNode.Name.Substring(0, 9);
                    txtName.Text = txtName.Text.Trim();
                    txtDesc.Text = txtDesc.Text.Trim();
                    txtCode.Text = txtCode.Text.Trim();
                    if (xIDCValidationAdd(TV, txtCode, txtName, txtDesc, TVUnit) == false)
                        return "-9999"; 
                    string xUnit = TVUnit.SelectedNode.Name;
                    return IDCAdd(DBCQConn, xParentID, txtName.Text, txtCode.Text, txtDesc.Text, xUnit, xType);
                }
                catch
                {
                    return "";
                }
            }
            /// <summary>
            /// Unlike Add, this sets xType but does not call GetNewSeqNo or set quantity, rate or
            /// amount, so those keep whatever a new Resource starts with.
            /// </summary>
            static string IDCAdd(SqlConnection DBCQConn, string xParentID, string xName, string xCode, string xDesc, string xUnit, string xType)
            {
                try
                {
                    Resource xNewNew = new Resource();
                    xNewNew.xID = GetNewID(xParentID);
                    xNewNew.xName = xName;
                    xNewNew.xDescription = xDesc;
                    xNewNew.xUnitID = xUnit;
                    xNewNew.xCode = xCode;
                    xNewNew.xCompletionBy = 'Q';
                    xNewNew.xType = xType;
                    mLst.Add(xNewNew);
                    IUpLoadSingle(DBCQConn, xNewNew);
                    return xNewNew.xID;
                }
                catch
                {
                    return "";
                }
            }
        }
        /// <summary>
        /// Clears the tree and rebuilds its three upper levels from the list. The first level holds
        /// 3-character groups flagged xIsItem, then come 6-character nodes whose ID starts with a
        /// group ID, then 9-character nodes starting with a 6-character ID, each level by sequence
        /// number. Labels read "Name ( Code )" when xShowItemCode is true.
        /// </summary>
        public static void IPopTV(TreeView xTV, string xFlagLinOrNonLin, bool xShowItemCode)
        {
            try
            {

                xTV.Nodes.Clear();
                // Entries without an ID are removed from the shared list itself, not just skipped,
                // so the Length filters below cannot hit a null ID.
                mLst.RemoveAll(p => p.xID == null);
                var xLst = mLst.FindAll(p => p.xID.Length == 3 && p.xIsItem == true).OrderBy(p => p.xSeqNo).ToList();
                // Any flag other than "0" keeps only groups whose ID starts with that character.
                // For example, "1" keeps "101" and drops "201".
                if (xFlagLinOrNonLin != "0")
                    xLst = xLst.FindAll(p => p.xID.Substring(0, 1) == xFlagLinOrNonLin);
                // Groups are ordered by their first ID character and only then by sequence number,
                // so sequence order applies within each leading-character set.
                xLst = xLst.OrderBy(p => p.xID.Substring(0, 1)).ThenBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    TreeNode xNode3 = new TreeNode();
                    if (xShowItemCode)
                        xNode3 = xTV.Nodes.Add(xLst[i].xID, xLst[i].xName + " ( " + xLst[i].xCode + " )");
                    else
                        xNode3 = xTV.Nodes.Add(xLst[i].xID, xLst[i].xName);
                    // Children are matched by length and prefix alone. A 6-character ID belongs to
                    // the group named by its first three characters, with no xIsItem test at this
                    // level.
                    var xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode xNode6 = new TreeNode();
                        if (xShowItemCode)
                            xNode6 = xNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xName + " ( " + xLst6[j].xCode + " )");
                        else
                            xNode6 = xNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                        // The same prefix rule links a 9-character ID to the 6-character node
                        // named by its first six characters.
                        var xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            string xNa = (xLst9[k].xName + " ( " + xLst9[k].xCode + " )").ToString();
                            if (xShowItemCode)
                                xNode6.Nodes.Add(xLst9[k].xID, xNa);
                            else
                                xNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName);

                        }
                    }
                }
            }
            catch
            {

            }

        }
    }
}
