/*
 * Keeps the resource list mLst as a tree whose levels are encoded in the ID length: a 3-character
 * ID is a top group, a 6-character ID is a subgroup whose first three characters name its top
 * group, and a 9-character ID is a resource whose first six characters name its subgroup. Form
 * handlers validate the text boxes and tree selections, change mLst through the add, update,
 * delete and reorder members, write the whole list to an XML file with xSerialize, and rebuild the
 * tree with xPopTV so that the changed node can be found again by its ID key. A spreadsheet round
 * trip is offered too: xPopEdSpSh writes the hierarchy to a "Resources" worksheet, and xSaveSpSh
 * rebuilds mLst from that sheet and replaces the list. Every member catches its own exceptions
 * without showing them, so a failure ends the member quietly and keeps whatever changes were made
 * before it.
 */
using DrareRel;
using CQBClasses;
using DevExpress.Spreadsheet;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.Xml.XPath;

namespace DaldaDex
{
    // Rate-Analysis members moved from the 003 copy (003_DaldaDex/src/DaldaDex/Resources.cs): the XML-file
    // based behaviour that 003's kept files and frmRAMain call, beside the database members of this class.
    public partial class Resources
    {
        /// <summary>
        /// The path is built once, when the class is first used, by plain string concatenation.
        /// BaseVar.FolderName must therefore already end with a path separator, and a later change
        /// to FolderName does not move the file.
        /// </summary>
        private static string mFileName = BaseVar.FolderName + "Resources.XML";
        /// <summary>
        /// Writes the whole of mLst to mFileName on each call, so every mutating member that calls
        /// this persists the full list and not only the changed item. A write failure is discarded,
        /// and the in-memory list stays changed even when the file does not.
        /// </summary>
        internal static void xSerialize()
        {
            try
            {
                BaseFunctions.xXmlSerialize(mLst, mFileName);
            }
            catch { }
        }
        /// <summary>
        /// Loads mLst from mFileName. A null result, such as from an empty or unreadable file,
        /// becomes an empty list so that later Find and FindAll calls have a list to work on. If
        /// deserialization throws, mLst keeps whatever it held before.
        /// </summary>
        public static void xDeserialize()
        {
            try
            {
                mLst = (List<Resource>)BaseFunctions.xXmlDeserialize(mLst, mFileName);
                if (mLst == null)
                    mLst = new List<Resource>();
                // Runs only after a successful load or the empty-list fallback, so it always sees
                // a non-null list.
                CheckAllGrps();
            }
            catch (Exception) { }
        }
        /// <summary>
        /// Replaces the whole contents of mLst with the given items and saves the result. No
        /// validation, de-duplication or hierarchy check is done on the incoming list.
        /// </summary>
        public static void AddRange(List<Resource> xLst)
        {
            try
            {
                mLst.Clear();
                mLst.AddRange(xLst);
                xSerialize();
            }
            catch { }
        }
        /// <summary>
        /// Adds a subgroup (6-character ID) under the top group of the selected node. The unit is
        /// fixed to "-", because only 9-character resources carry a unit.
        /// </summary>
        public static void xAdd6Click(TreeView TV, TextBox txtCode, TextBox txtName, TextBox txtDescription, TextBox txtRate)
        {
            try
            {
                if (xValidation6(TV, txtCode, txtName, txtDescription, txtRate, "Add") == false)
                    return;

                //----- find the parent node and send it as parentID
                var xParentID = TV.SelectedNode.Name;

                // xAdd6 keeps only the first three characters of the parent ID. Selecting either a
                // top group ("001") or one of its subgroups ("001004") therefore adds the new
                // subgroup under "001".
                string xNewID = xAdd6(txtCode.Text, txtName.Text, xParentID, txtDescription.Text, "-", Convert.ToDouble(txtRate.Text));
                xPopTV(TV);

                // The tree was just rebuilt with node keys equal to IDs, so the new node is
                // reached as root key (the first three characters) then child key (the full
                // 6-character ID). If that lookup finds no node, the exception is swallowed and
                // the selection stays as it is.
                TV.SelectedNode = TV.Nodes[xNewID.Substring(0, 3)].Nodes[xNewID];
                TV.SelectedNode.Parent.Expand();//expand parent

            }
            catch { }
        }
        /// <summary>
        /// Adds a 9-character resource under a subgroup and gives it the unit selected in TVUnit.
        /// </summary>
        public static void xAdd9Click(TreeView TV, TextBox txtCode, TextBox txtName, TextBox txtDescription, TextBox txtRate, TreeView TVUnit)
        {
            try
            {
                if (xValidation9(TV, txtCode, txtName, txtDescription, txtRate, TVUnit, "Add") == false)
                    return;

                // Initial value only; each accepted branch below overwrites it.
                string xParentID = "000";
                // Level 3 and deeper selections are rejected here without a message. Validation
                // has already passed at this point.
                if (TV.SelectedNode.Level > 2)
                {
                    return;
                }
                // With a resource (level 2) selected, the new item becomes its sibling under the
                // same subgroup. With a level 0 or 1 node selected, that node's own ID is passed,
                // and xAdd9 keeps only its first six characters.
                if (TV.SelectedNode.Level == 2)
                {
                    xParentID = TV.SelectedNode.Parent.Name;
                }
                else
                {
                    xParentID = TV.SelectedNode.Name;
                }

                // xValidation9 has already checked that the unit node is selected and sits at
                // level 1, so its Name is a unit ID and not a unit-group key.
                var xUnitID = TVUnit.SelectedNode.Name;
                var xNewID = xAdd9(txtCode.Text, txtName.Text, xParentID, txtDescription.Text, xUnitID, Convert.ToDouble(txtRate.Text));

                xPopTV(TV);
                //select node just added
                TV.SelectedNode = TV.Nodes[xNewID.Substring(0, 3)].Nodes[xNewID.Substring(0, 6)].Nodes[xNewID];
                // Both ancestors are expanded so that the newly selected leaf is visible. For
                // example, new ID "001004007" expands "001" and "001004".
                TV.SelectedNode.Parent.Parent.Expand();
                TV.SelectedNode.Parent.Expand();

            }
            catch { }
        }
        /// <summary>
        /// Checks the form for a group-level add or edit, using the mode string "Add" or "Edit". It
        /// trims all four text boxes in place, fills an empty description from the name, and
        /// rewrites txtRate as a non-negative number. Any other mode string skips the duplicate
        /// checks, so the method returns true once the basic checks pass.
        /// </summary>
        private static bool xValidation6(TreeView TVResource, TextBox txtCode, TextBox txtName, TextBox txtDesc, TextBox txtRate, string xCheckFor)
        {
            try
            {
                // The trimmed values are written back into the controls, so the callers read the
                // cleaned text afterwards.
                txtName.Text = txtName.Text.Trim();
                txtDesc.Text = txtDesc.Text.Trim();
                txtRate.Text = txtRate.Text.Trim();
                txtCode.Text = txtCode.Text.Trim();
                if (TVResource.SelectedNode == null)
                {
                    MessageBox.Show("Please select Group Name", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                if (txtCode.Text == "")
                {
                    MessageBox.Show("Please enter Resource Code.", "-", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (txtName.Text == "")
                {
                    MessageBox.Show("Please enter Resource Name.", "-", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                // A blank description is not an error; it is copied from the name.
                if (txtDesc.Text == "")
                    txtDesc.Text = txtName.Text;

                double rate = 0;

                // TryParse sets rate to 0 on failure, and negatives are clamped, so txtRate always
                // ends as a parsable number. For example, "abc" gives "0", "-5" gives "0", and "
                // 12.5 " gives "12.5".
                if (Double.TryParse(txtRate.Text, out rate) == false)
                    txtRate.Text = "0";
                if (rate < 0)
                    rate = 0;
                txtRate.Text = rate.ToString();

                //when editing
                if (xCheckFor == "Edit")
                {
                    // A 3-character ID is a top group, and top groups cannot be edited through
                    // this form.
                    if (TVResource.SelectedNode.Name.Length == 3)
                    {
                        MessageBox.Show("Please select Resource Name", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    // When editing, a name or code counts as a duplicate only if it differs from
                    // the item's current value (ignoring case) and another resource already uses
                    // it. If the selected ID is not in mLst, no duplicate check runs.
                    var xx = mLst.Find(p => p.xID == TVResource.SelectedNode.Name);
                    if (xx != null)
                    {
                        if (xx.xName.ToLower() != txtName.Text.ToLower())
                        {
                            var yy = mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower());
                            if (yy != null)
                            {
                                MessageBox.Show("Resource Name already exists", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                        if (xx.xCode.ToLower() != txtCode.Text.ToLower())
                        {
                            var yy = mLst.Find(p => p.xCode.ToLower() == txtCode.Text.ToLower());
                            if (yy != null)
                            {
                                MessageBox.Show("Resource Code already exists", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }

                    }

                }

                // For an add, the name and the code are each checked case-insensitively against
                // every resource at all levels, not just the siblings.
                if (xCheckFor == "Add")
                {
                    var xx = mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower());
                    if (xx != null)
                    {
                        MessageBox.Show("Resource Name already exists", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    xx = mLst.Find(p => p.xCode.ToLower() == txtCode.Text.ToLower());
                    if (xx != null)
                    {
                        MessageBox.Show("Resource Code already exists", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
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
        /// Same rules as xValidation6, plus a required unit: the TVUnit selection must be a level-1
        /// node, because level 0 holds unit groups. The unit check runs before the code and name
        /// checks, so a missing unit is reported first.
        /// </summary>
        private static bool xValidation9(TreeView TVResource, TextBox txtCode, TextBox txtName, TextBox txtDesc, TextBox txtRate, TreeView TVUnit, string xCheckFor)
        {
            try
            {
                txtName.Text = txtName.Text.Trim();
                txtDesc.Text = txtDesc.Text.Trim();
                txtRate.Text = txtRate.Text.Trim();
                txtCode.Text = txtCode.Text.Trim();
                if (TVResource.SelectedNode == null)
                {
                    MessageBox.Show("Please select Group Name", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
                // A null selection and a unit-group selection (level 0) both fail here with the
                // same message.
                if (TVUnit.SelectedNode == null || TVUnit.SelectedNode.Level != 1)
                {
                    MessageBox.Show("Please select Unit Name", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }

                if (txtCode.Text == "")
                {
                    MessageBox.Show("Please enter Resource Code.", "-", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }
                if (txtName.Text == "")
                {
                    MessageBox.Show("Please enter Resource Name.", "-", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    return false;
                }

                if (txtDesc.Text == "")
                    txtDesc.Text = txtName.Text;

                double rate = 0, capacity = 0, qty = 0;

                if (Double.TryParse(txtRate.Text, out rate) == false)
                    txtRate.Text = "0";
                if (rate < 0)
                    rate = 0;
                txtRate.Text = rate.ToString();

                //when editing
                if (xCheckFor == "Edit")
                {
                    if (TVResource.SelectedNode.Name.Length == 3)
                    {
                        MessageBox.Show("Please select Resource Name", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    var xx = mLst.Find(p => p.xID == TVResource.SelectedNode.Name);
                    if (xx != null)
                    {
                        if (xx.xName.ToLower() != txtName.Text.ToLower())
                        {
                            var yy = mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower());
                            if (yy != null)
                            {
                                MessageBox.Show("Resource Name already exists", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }
                        if (xx.xCode.ToLower() != txtCode.Text.ToLower())
                        {
                            var yy = mLst.Find(p => p.xCode.ToLower() == txtCode.Text.ToLower());
                            if (yy != null)
                            {
                                MessageBox.Show("Resource Code already exists", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                                return false;
                            }
                        }

                    }
                }

                if (xCheckFor == "Add")
                {
                    var xx = mLst.Find(p => p.xName.ToLower() == txtName.Text.ToLower());
                    if (xx != null)
                    {
                        MessageBox.Show("Resource Name already exists", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
                    }

                    xx = mLst.Find(p => p.xCode.ToLower() == txtCode.Text.ToLower());
                    if (xx != null)
                    {
                        MessageBox.Show("Resource Code already exists", "-", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return false;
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
        /// Creates a subgroup record and returns its new ID. If any resource already has the same
        /// name (ignoring case), that resource's ID is returned instead and nothing is added. On an
        /// exception the return value is "000".
        /// </summary>
        public static string xAdd6(string xCode, string xName, string xParentID, string xDescription, string xUnitID, double xRate)
        {
            string xId = "000";
            try
            {
                Resource xSave = new Resource();

                var xRes = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (xRes != null)
                {
                    return xRes.xID;
                }

                // Only the top-group prefix of the parent is kept, and xGetNewID6 derives the new
                // 6-character ID from it.
                xParentID = xParentID.Substring(0, 3);
                xSave.xName = xName;
                xSave.xCode = xCode;
                xSave.xDescription = xDescription;
                xSave.xUnitID = xUnitID;
                xSave.xRate = xRate;
                // The sequence number and the ID both come from helpers that read the current
                // mLst, so they are taken before the new item is added.
                xSave.xSeqNo = xGetNewSeqNo();
                xId = xGetNewID6(xParentID);
                xSave.xID = xId;

                mLst.Add(xSave);
                xSerialize();
                return xId;
            }

            catch
            {
                // xId is still "000" unless the exception happened after xGetNewID6 assigned it,
                // in which case that ID is returned even though the item may not have been added.
                return xId;
            }
        }
        /// <summary>
        /// Creates a 9-character resource under the subgroup given by the first six characters of
        /// xParentID. It returns the ID of an existing same-name resource without adding, or
        /// "000000000" when anything throws, including a parent ID shorter than six characters.
        /// </summary>
        public static string xAdd9(string xCode, string xName, string xParentID, string xDescription, string xUnitID, double xRate)
        {
            try
            {
                Resource xSave = new Resource();

                var xRes = mLst.Find(p => p.xName.ToLower() == xName.ToLower());
                if (xRes != null)
                {
                    return xRes.xID;
                }

                xParentID = xParentID.Substring(0, 6);
                xSave.xID = xGetNewID9(xParentID);
                xSave.xName = xName;
                xSave.xCode = xCode;
                xSave.xDescription = xDescription;
                xSave.xUnitID = xUnitID;
                xSave.xRate = xRate;
                xSave.xSeqNo = xGetNewSeqNo();

                mLst.Add(xSave);
                xSerialize();
                return xSave.xID;
            }

            catch
            {
                return "000000000";
            }
        }
        /// <summary>
        /// Rebuilds mLst from the "Resources" worksheet in the column layout written by xPopEdSpSh:
        /// 0 ID, 1 code, 2 name, 3 unit name, 4 rate, 5 description. Rows are read top to bottom
        /// after the header row. Accepted rows turn black, while rejected rows with a usable ID
        /// length stay red as a marker. The list is replaced only after the loop completes, so an
        /// exception part-way leaves mLst and the file untouched.
        /// </summary>
        public static void xSaveSpSh(DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh)
        {
            try
            {
                //update spSh with current data
                SpSh.BeginUpdate();
                SpSh.CloseCellEditor(DevExpress.XtraSpreadsheet.CellEditorEnterValueMode.Default);
                // A missing sheet ends the method early; the finally block still calls EndUpdate
                // to balance BeginUpdate.
                if (SpSh.Document.Worksheets["Resources"] == null)
                    return;
                Worksheet xWS = SpSh.Document.Worksheets["Resources"];

                if (xWS == null)
                    return;

                List<Resource> xLst = new List<Resource>();

                int i = 0;
                // Row 0 is the header, so data starts at row 1 and runs through the last used row
                // inclusive.
                int j = xWS.GetUsedRange().BottomRowIndex;
                for (i = 1; i <= j; i++)
                {
                    Row rw = xWS.Rows[i];
                    string xID = rw[0].DisplayText;
                    // Rows whose ID is not 3, 6 or 9 characters long, including blank rows, are
                    // skipped before any colouring, so their font is left unchanged.
                    if (xID.Length != 3 && xID.Length != 6 && xID.Length != 9)
                        continue;

                    // Marked red up front; only a row that passes every check below reaches the
                    // line that sets it back to black.
                    rw.Font.Color = System.Drawing.Color.Red;
                    string xCode = rw[1].DisplayText;
                    string xName = rw[2].DisplayText.Trim();

                    string xUnit = rw[3].DisplayText;
                    string xRate = rw[4].DisplayText;
                    string xDescription = rw[5].DisplayText;

                    // The first occurrence wins. Later rows with the same ID, the same name or the
                    // same code are dropped, and these name and code comparisons are
                    // case-sensitive, unlike the form validation.
                    if (xLst.Exists(p => p.xID == xID))
                        continue;

                    if (xName == "")
                        continue;

                    if (xLst.Exists(p => p.xName == xName))
                        continue;
                    if (xLst.Exists(p => p.xCode == xCode))
                        continue;

                    // Groups and subgroups always get unit "-" and rate 0, so anything typed in
                    // their Unit or Rate cells is ignored.
                    if (xID.Length == 3)
                    {
                        xLst.Add(new Resource(xID, xCode, xName, xDescription, "-", 0));

                    }
                    else if (xID.Length == 6)
                    {
                        //check parent exists
                        if (!xLst.Exists(p => p.xID == xID.Substring(0, 3)))
                        {
                            // Parents must appear on an earlier row, because xLst is built in row
                            // order. A subgroup placed above its top group is rejected even if the
                            // top group appears later.
                            continue;
                        }
                        xLst.Add(new Resource(xID, xCode, xName, xDescription, "-", 0));

                    }
                    else if (xID.Length == 9)
                    {
                        // A resource needs both its top group and its subgroup already accepted.
                        // For "001004007" these are "001" and "001004".
                        if (!xLst.Exists(p => p.xID == xID.Substring(0, 3)))
                        {
                            continue;
                        }
                        if (!xLst.Exists(p => p.xID == xID.Substring(0, 6)))
                        {
                            continue;
                        }
                        Unit xUnt = new Unit();
                        // The Unit cell holds a unit name, which is mapped back to a unit ID. An
                        // unknown name rejects the row.
                        if (!Units.xGetByName(xUnit, out xUnt))
                            continue;

                        double rate = 0;
                        // An unparsable rate becomes 0 and the row is still accepted.
                        Double.TryParse(xRate, out rate);

                        xLst.Add(new Resource(xID, xCode, xName, xDescription, xUnt.xID, rate));
                    }
                    rw.Font.Color = System.Drawing.Color.Black;
                }
                // Any resource absent from the sheet, or rejected above, is dropped from the list
                // and from the file.
                mLst = xLst;
                xSerialize();
            }
            catch
            {
            }
            finally
            {
                SpSh.EndUpdate();
            }
        }
        /// <summary>
        /// Deletes the selected subgroup together with all of its resources, or a single resource.
        /// Top groups (level 0) cannot be deleted here.
        /// </summary>
        public static void xDelete(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null)
                    return;
                if (TV.SelectedNode.Level == 0)
                    return;

                int xLevel = TV.SelectedNode.Level;
                string xID = TV.SelectedNode.Name;

                // Deleting subgroup "001004" removes every ID starting with "001004", that is the
                // subgroup itself and resources such as "001004007".
                if (xLevel == 1)//first group node with xLevel==1
                {
                    mLst.RemoveAll(p => (p.xID.Length >= 6) && (p.xID.Substring(0, 6) == xID));
                }
                else
                {
                    // For a leaf only the exact ID is removed.
                    mLst.RemoveAll(p => p.xID == xID);
                }

                xSerialize();
                xPopTV(TV);

                //select node 
                if (xLevel == 1)
                {
                    // After the rebuild the deleted node no longer exists, so its parent is
                    // expanded instead: the top group for a deleted subgroup, and the subgroup for
                    // a deleted resource.
                    TV.Nodes[xID.Substring(0, 3)].Expand();
                }
                if (xLevel == 2)
                {
                    TV.Nodes[xID.Substring(0, 3)].Nodes[xID.Substring(0, 6)].Expand();
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Clears everything under top group ResType but keeps the top group itself. For example,
        /// "001" removes "001004" and "001004007" and leaves "001".
        /// </summary>
        public static void xDeleteAll(string ResType)
        {
            try
            {
                mLst.RemoveAll(p => ((p.xID.Length > 3) && (p.xID.Substring(0, 3) == ResType)));
                xSerialize();
            }
            catch
            {
            }
        }
        /// <summary>
        /// Rebuilds the full three-level tree from mLst, with each node keyed by its ID so that
        /// callers can reselect nodes by ID. Siblings are ordered by xSeqNo, and resource captions
        /// add the unit name in parentheses.
        /// </summary>
        public static void xPopTV(TreeView xTV)
        {
            try
            {
                //Populate treeview with latest data
                xTV.Nodes.Clear();
                // Subgroups and resources are only reached through their parent, so an item whose
                // parent ID is not in mLst never appears in the tree.
                List<Resource> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    xTV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        // Positional Nodes[i] and Nodes[j] match the loop indexes because the tree
                        // was cleared and nodes are appended in the same order as the lists.
                        xTV.Nodes[i].Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                        List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            xTV.Nodes[i].Nodes[j].Nodes.Add(xLst9[k].xID, xLst9[k].xName + " (" + Units.xGetNameFromID(xLst9[k].xUnitID) + ")");
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Builds only the top-group and subgroup levels, ordered by xSeqNo, for pickers that must
        /// not show individual resources.
        /// </summary>
        public static void xPopTV36(TreeView xTV)
        {
            try
            {
                //Populate treeview with latest data
                xTV.Nodes.Clear();
                List<Resource> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    var xNod = xTV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);
                    List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xNod.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads the resource of the selected tree node into the edit boxes and, for a 9-character
        /// resource, selects its unit in TVUnit. A null selection throws and is swallowed after the
        /// unit tree has already been cleared.
        /// </summary>
        public static void xPopInRev(TreeView TV, TextBox txtCode, TextBox txtName, TextBox txtDescription, TreeView TVUnit, TextBox txtRate)
        {
            try
            {
                // The unit selection is cleared first, so a group or a resource with no matching
                // unit ends with nothing selected in TVUnit.
                TVUnit.CollapseAll();
                TVUnit.SelectedNode = null;

                var xRes = mLst.Find(p => p.xID == TV.SelectedNode.Name);
                if (xRes == null)
                    return;

                txtCode.Text = xRes.xCode;
                txtName.Text = xRes.xName;
                txtDescription.Text = xRes.xDescription;
                txtRate.Text = "";
                // Only 9-character resources show a rate; for groups txtRate stays blank.
                if (TV.SelectedNode.Name.Length == 9)
                {
                    txtRate.Text = xRes.xRate.ToString();
                    Unit xUnitResult = new Unit();
                    // Unit IDs are 6 characters, and the unit tree is keyed as the first three
                    // characters then the full ID. "-" and other lengths are skipped.
                    if (xRes.xUnitID.Length == 6)
                    {
                        if (Units.xGetByID(xRes.xUnitID, out xUnitResult))
                        {
                            TVUnit.SelectedNode = TVUnit.Nodes[xUnitResult.xID.Substring(0, 3)].Nodes[xUnitResult.xID];
                            TVUnit.SelectedNode.Parent.Expand();
                        }
                    }
                }

            }
            catch
            {

            }
        }
        /// <summary>
        /// Writes mLst to the "Resources" worksheet as a header row plus one row per item, walking
        /// each top group, then its subgroups, then their resources. This layout is what xSaveSpSh
        /// reads back.
        /// </summary>
        public static void xPopEdSpSh(DevExpress.XtraSpreadsheet.SpreadsheetControl SpSh)
        {
            try
            {
                SpSh.BeginUpdate();
                DevExp.CheckWSExists(SpSh.Document, "Resources");
                Worksheet WS = SpSh.Document.Worksheets["Resources"];

                SpSh.Document.Worksheets.ActiveWorksheet = WS;
                // Only the used range is cleared, so stale rows from an earlier, longer list are
                // removed before the rewrite.
                WS.GetUsedRange().Clear();

                WS.FreezeRows(0);
                // With an empty list the sheet is left completely blank, without even a header
                // row.
                if (mLst.Count == 0)
                    return;

                var xLst = mLst.ToList();

                // Rows are ordered by ID at each level, not by xSeqNo as in the tree. Children
                // come right after their parent, which xSaveSpSh needs when it checks parents.
                List<Resource> xLst3 = xLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xID).ToList();

                int xRowCounter = 0;
                Row rw = WS.Rows[xRowCounter];
                rw.Font.Bold = true;
                // Header labels are fixed. xSaveSpSh skips row 0 and reads by column position, so
                // the column order here must match it.
                rw[0].Value = "xID"; rw[1].Value = "Code"; rw[2].Value = "Name"; rw[3].Value = "Unit"; rw[4].Value = "Rate"; rw[5].Value = "Desc";

                for (int i = 0; i < xLst3.Count; i++)
                {
                    // xRowCounter is shared across all three loop levels so that rows follow one
                    // another without gaps.
                    xRowCounter = xRowCounter + 1;
                    rw = WS.Rows[xRowCounter];
                    rw[0].Value = xLst3[i].xID; rw[1].Value = xLst3[i].xCode; rw[2].Value = xLst3[i].xName; rw[3].Value = "-"; rw[4].Value = xLst3[i].xRate; rw[5].Value = xLst3[i].xDescription;

                    List<Resource> xLst6 = xLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xID).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        xRowCounter = xRowCounter + 1;
                        rw = WS.Rows[xRowCounter];
                        rw[0].Value = xLst6[j].xID; rw[1].Value = xLst6[j].xCode; rw[2].Value = xLst6[j].xName; rw[3].Value = "-"; rw[4].Value = xLst6[j].xRate; rw[5].Value = xLst6[j].xDescription;

                        List<Resource> xLst9 = xLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xID).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            xRowCounter = xRowCounter + 1;
                            rw = WS.Rows[xRowCounter];
                            // Resources show the unit name rather than its ID; xSaveSpSh maps the
                            // name back with Units.xGetByName.
                            rw[0].Value = xLst9[k].xID; rw[1].Value = xLst9[k].xCode; rw[2].Value = xLst9[k].xName; rw[3].Value = Units.xGetNameFromID(xLst9[k].xUnitID); rw[4].Value = xLst9[k].xRate; rw[5].Value = xLst9[k].xDescription;
                        }
                    }
                }

                // The ID column is hidden but still written, because xSaveSpSh rebuilds the
                // hierarchy from it.
                WS.Columns[0].Visible = false;
                WS.Columns[1].Width = 500;
                WS.Columns[2].Width = 1000;
                WS.Columns[5].Width = 1000;
            }
            catch
            {
            }
            finally
            {
                SpSh.EndUpdate();
            }
        }
        /// <summary>
        /// Builds the same three-level tree as xPopTV but keeps only the branches that contain an
        /// ID returned by ResCompositions.xGetDistPresId.
        /// </summary>
        public static void xPopTV_PRes(TreeView xTV)
        {
            try
            {
                //Populate treeview with production resources data
                xTV.Nodes.Clear();
                var xdis = ResCompositions.xGetDistPresId();
                // Prefix sets let whole branches be kept or skipped. For example, the IDs
                // {"001004007"} give the top set {"001"} and the subgroup set {"001004"}, so only
                // that one path is built.
                List<string> xDistPProd = xdis.Select(p => p.Substring(0, 3)).Distinct().ToList();
                List<string> xDistPCost = xdis.Select(p => p.Substring(0, 6)).Distinct().ToList();

                List<Resource> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    if (!xDistPProd.Contains(xLst3[i].xID))
                        continue;

                    // Nodes are added through the returned references, not by index, because
                    // skipped groups would break the position-to-index match that xPopTV relies
                    // on.
                    TreeNode xNode3 = xTV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);

                    List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        if (!xDistPCost.Contains(xLst6[j].xID))
                            continue;

                        TreeNode xNode6 = xNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);

                        List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            // A resource must itself be in the returned ID list; its prefix
                            // matching is not enough.
                            if (!xdis.Contains(xLst9[k].xID))
                                continue;
                            xNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName + " (" + Units.xGetNameFromID(xLst9[k].xUnitID) + ")");
                        }
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Saves edits to the selected subgroup (6-character) or resource (9-character). Top groups
        /// return silently without validation.
        /// </summary>
        public static void xUpdateClick(TreeView TVResource, TextBox txtCode, TextBox txtName, TextBox txtDescription, TextBox txtRate, TreeView TVUnit)
        {
            try
            {
                string xResourceID = TVResource.SelectedNode.Name;

                if (xResourceID.Length < 6)
                    return;

                string xUnitID = "-";
                // Subgroups are validated without a unit and saved with unit "-". Resources are
                // validated with xValidation9 and take the ID of the selected unit node.
                if (xResourceID.Length == 6)
                {
                    if (xValidation6(TVResource, txtCode, txtName, txtDescription, txtRate, "Edit") == false)
                        return;
                }
                else if (xResourceID.Length == 9)
                {
                    if (xValidation9(TVResource, txtCode, txtName, txtDescription, txtRate, TVUnit, "Edit") == false)
                        return;
                    xUnitID = TVUnit.SelectedNode.Name;
                }


                // Validation has already rewritten txtRate as a non-negative number, so this
                // conversion parses it.
                xUpdate(xResourceID, txtCode.Text, txtName.Text, txtDescription.Text, xUnitID, Convert.ToDouble(txtRate.Text));

                xPopTV(TVResource);

                // The rebuilt tree is reselected by walking ID prefixes as node keys, just as the
                // add handlers do.
                if (xResourceID.Length == 6)
                {
                    TVResource.SelectedNode = TVResource.Nodes[xResourceID.Substring(0, 3)].Nodes[xResourceID];
                }
                else if (xResourceID.Length == 9)
                {
                    TVResource.SelectedNode = TVResource.Nodes[xResourceID.Substring(0, 3)].Nodes[xResourceID.Substring(0, 6)].Nodes[xResourceID];
                }

            }
            catch
            {

            }
        }
        /// <summary>
        /// Overwrites all editable fields of the item with the given ID and saves. An ID that is
        /// not found changes nothing and writes nothing.
        /// </summary>
        private static void xUpdate(string xResourceID, string xCode, string xName, string xDescription, string xUnitID, double xRate)
        {
            try
            {
                if (!mLst.Exists(p => p.xID == xResourceID))
                    return;
                var index = mLst.FindIndex(p => p.xID == xResourceID);
                mLst[index].xCode = xCode;
                mLst[index].xName = xName;
                mLst[index].xDescription = xDescription;
                mLst[index].xUnitID = xUnitID;
                // Rates are stored rounded to two decimals, for example 12.3456 becomes 12.35. The
                // rate written by xSaveRate and xUpdateRate is not rounded.
                mLst[index].xRate = System.Math.Round(Convert.ToDouble(xRate), 2);
                xSerialize();
            }
            catch { }
        }
        /// <summary>
        /// Changes the rate in memory only. Nothing reaches the file until a later call to
        /// xSerialize, for example through another add, update or save. An unknown ID is ignored.
        /// </summary>
        public static void xUpdateRate(string xResID, double xRate)
        {
            try
            {
                Resource xRes = mLst.Find(p => p.xID == xResID);
                if (xRes != null)
                {
                    xRes.xRate = xRate;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Reads rates from the active worksheet of the workbook, using column 0 as the resource ID
        /// and column 3 as the rate, starting below the header row. The first invalid or negative
        /// rate shows a message and stops without saving. Rates already set from earlier rows stay
        /// changed in memory but are not written to the file.
        /// </summary>
        public static void xSaveRate(IWorkbook xWB)
        {
            try
            {
                var xWS = xWB.Worksheets.ActiveWorksheet;
                var xRange = xWS.GetUsedRange();
                for (int i = 1; i <= xRange.BottomRowIndex; i++)
                {
                    // Rows with an empty ID cell or an empty column-3 cell are skipped without a
                    // message.
                    if (xWS[i, 0].Value == null || xWS[i, 0].Value.ToString() == "")
                        continue;

                    //only if unit has some value
                    if (xWS[i, 3].Value == null)
                        continue;

                    var xResID = xWS[i, 0].Value.ToString();
                    Resource xRes = new Resource();
                    // xGetByID is used as an existence check; unknown IDs are skipped. The rate is
                    // then set on the item found in mLst.
                    if (!xGetByID(xResID, out xRes))
                        continue;

                    double CheckR = 0;
                    // For example, "-3" or "abc" in column 3 triggers the message and ends the
                    // whole method, while "0" is accepted.
                    if (!Double.TryParse(xWS[i, 3].Value.ToString(), out CheckR) || CheckR < 0)
                    {
                        MessageBox.Show("Invalid Rate");
                        return;
                    }
                    xRes = mLst.Find(p => p.xID == xResID);
                    if (xRes != null)
                    {
                        xRes.xRate = CheckR;
                    }
                }
                // Written once, after the whole sheet has been read.
                xSerialize();
            }
            catch
            {

            }
        }
        /// <summary>
        /// Moves the selected level-3 node, which has a 12-character ID, one place up or down among
        /// the siblings that share its first nine characters, by swapping xSeqNo with its
        /// neighbour.
        /// </summary>
        public static void UpOrDown12(TreeView TV, bool MoveUp)
        {
            try
            {
                // BeginUpdate runs before the early returns; the finally block balances it with
                // EndUpdate on every path.
                TV.BeginUpdate();
                if (TV.SelectedNode == null)
                    return;

                if (TV.SelectedNode.Level != 3)
                    return;

                string xID = TV.SelectedNode.Name;

                List<Resource> xLst = new List<Resource>();

                if (xID.Length != 12)
                    return;


                // Siblings are items of the same length whose ID starts with the same 9-character
                // parent prefix.
                xLst = mLst.FindAll(p => (p.xID.Length == 12) && (p.xID.Substring(0, 9) == xID.Substring(0, 9)));

                if (xLst.Count < 2)
                    return;

                // Sorting by sequence number gives the current display order; with fewer than two
                // siblings there is nothing to swap.
                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                // If any sequence numbers repeat, the siblings are renumbered 0 to n-1 in their
                // sorted order, so the swap below always exchanges two distinct values.
                if (xLst.Count() != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++)
                        xLst[i].xSeqNo = i;
                }

                // Reversing the list makes moving down the same step as moving up: the neighbour
                // to swap with is always the previous entry.
                if (!MoveUp)
                    xLst.Reverse();

                // Already first in the chosen direction, so nothing moves. Any renumbering done
                // above stays in memory only and is not saved.
                if (xLst[0].xID == xID)
                    return;

                // With sequence numbers A0, B1, C2, moving C up swaps it with B to give C1, B2.
                // Moving A down reverses the list to C, B, A and then swaps A with B, giving A1,
                // B0.
                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        int temp = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = temp;
                    }
                }

                xSerialize();
                xPopTV(TV);
                // Reselection walks four key levels, using the 3-, 6- and 9-character prefixes and
                // then the full ID.
                TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID.Substring(0, 6)].Nodes[xID.Substring(0, 9)].Nodes[xID];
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
        /// Same move as UpOrDown12 for a resource (level 2, 9-character ID) among the resources of
        /// its subgroup, matched by the first six characters.
        /// </summary>
        public static void UpOrDown9(TreeView TV, bool MoveUp)
        {
            try
            {
                TV.BeginUpdate();
                if (TV.SelectedNode == null)
                    return;

                if (TV.SelectedNode.Level != 2)
                    return;

                string xID = TV.SelectedNode.Name;

                List<Resource> xLst = new List<Resource>();

                if (xID.Length != 9)
                    return;

                // The renumbering, direction and swap steps below behave exactly as in UpOrDown12.
                xLst = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID.Substring(0, 6));

                if (xLst.Count < 2)
                    return;

                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                if (xLst.Count() != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++)
                        xLst[i].xSeqNo = i;
                }

                if (!MoveUp)
                    xLst.Reverse();

                if (xLst[0].xID == xID)
                    return;

                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        int temp = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = temp;
                    }
                }

                xSerialize();
                xPopTV(TV);
                // The moved resource is reselected under its top group and subgroup keys.
                TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID.Substring(0, 6)].Nodes[xID];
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
        /// Same move as UpOrDown12 for a subgroup (level 1, 6-character ID) among the subgroups of
        /// its top group, matched by the first three characters.
        /// </summary>
        public static void UpOrDown6(TreeView TV, bool MoveUp)
        {
            try
            {
                TV.BeginUpdate();
                if (TV.SelectedNode == null)
                    return;

                if (TV.SelectedNode.Level != 1)
                    return;

                string xID = TV.SelectedNode.Name;

                List<Resource> xLst = new List<Resource>();

                if (xID.Length != 6)
                    return;

                // The renumbering, direction and swap steps below behave exactly as in UpOrDown12.
                xLst = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID.Substring(0, 3));

                if (xLst.Count < 2)
                    return;

                xLst = xLst.OrderBy(p => Convert.ToInt32(p.xSeqNo)).ToList();

                if (xLst.Count() != xLst.Select(p => p.xSeqNo).Distinct().Count())
                {
                    for (int i = 0; i < xLst.Count; i++)
                        xLst[i].xSeqNo = i;
                }

                if (!MoveUp)
                    xLst.Reverse();

                if (xLst[0].xID == xID)
                    return;

                for (int i = 1; i < xLst.Count; i++)
                {
                    if (xLst[i].xID == xID)
                    {
                        int temp = xLst[i].xSeqNo;
                        xLst[i].xSeqNo = xLst[i - 1].xSeqNo;
                        xLst[i - 1].xSeqNo = temp;
                    }
                }

                xSerialize();
                xPopTV(TV);
                // The moved subgroup is reselected under its top-group key.
                TV.SelectedNode = TV.Nodes[xID.Substring(0, 3)].Nodes[xID];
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
        /// Renumbers the items from xGetList6, sorted by their current xSeqNo, as 0, 1, 2 and so
        /// on. The items xGetList9 returns for each of them are numbered 100, 101 and so on, in
        /// their own sorted order. Changes stay in memory; this method does not call xSerialize.
        /// </summary>
        public static void ReOrderSeqNo()
        {
            try
            {
                List<Resource> xLst = xGetList6().OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst.Count; i++)
                {
                    xLst[i].xSeqNo = i;
                    List<Resource> xSubLst = xGetList9(xLst[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xSubLst.Count; j++)
                    {
                        // For example, three sub-items get 100, 101 and 102, whatever numbers they
                        // held before; each sublist starts again at 100.
                        xSubLst[j].xSeqNo = Convert.ToInt32(j + 100);
                    }
                }
            }
            catch
            {

            }
        }
    }
}
