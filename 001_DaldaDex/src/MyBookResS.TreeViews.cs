/*
 * Builds WinForms tree views and DevExpress worksheet listings from the shared static resource
 * list mLst. A resource's level is the length of its xID (3, 6, 9 or 12 characters), and a child's
 * ID begins with its parent's full ID. The full-tree builders clear the view and nest each level
 * by prefix match, ordering siblings by xSeqNo. xPopTV6, xPopTV9 and xPopTV9for6 instead fill only
 * the selected node and clear the others. xPopInRev and xPopInRevAU copy the selected node's
 * resource into editing controls, and the two workbook methods write one row per resource. mLst
 * must be loaded before any call, and most methods swallow exceptions silently.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraEditors;
using DevExpress.XtraTreeList;
using CQBClasses;
using DevExpress.Spreadsheet;
using System.Drawing;
using System.Data.SqlTypes;

namespace DaldaDex
{
    public partial class MyBookResS
    {
        /// <summary>
        /// Rebuilds the whole tree with 3-, 6- and 9-character levels, using each ID as the node
        /// key so nodes can later be found by Name. When xPopComp is true, each 9-level node also
        /// gets DarkBlue leaves from MyBookCompositions.xGetDistComp for xVerID. Each leaf is keyed
        /// and labelled with the returned string. For example, "101002003" is placed under
        /// "101002", which sits under "101".
        /// </summary>
        public static void xPopTVAll(TreeView xTV, string xVerID, Boolean xPopComp)
        {
            try
            {
                xTV.Nodes.Clear();

                // Each level rescans all of mLst, so the cost grows with the list size times the
                // number of nodes.
                List<Resource> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xTNode3 = xTV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);

                    // The length test comes first in the && chain, so Substring(0, 3) only runs on
                    // IDs long enough for it.
                    List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode xTNode6 = xTNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);

                        List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            TreeNode xTNode9 = xTNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName);
                            xTNode9.ForeColor = Color.DarkRed;

                            if (xPopComp)
                            {
                                List<string> xLst = MyBookCompositions.xGetDistComp(xVerID, xLst9[k].xID);
                                for (int l = 0; l < xLst.Count; l++)
                                {
                                    TreeNode xTNode = xTNode9.Nodes.Add(xLst[l], xLst[l]);
                                    xTNode.ForeColor = Color.DarkBlue;
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds the same three levels, then a fourth level of 12-character IDs whose xAUorBrand
        /// equals xFlag. Only "B" (DarkGreen) and "U" (DarkMagenta) produce a fourth level. With
        /// any other flag, the 9-level nodes stay childless.
        /// </summary>
        public static void xPopTVAll(TreeView xTV, string xFlag)
        {
            try
            {
                xTV.Nodes.Clear();

                List<Resource> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xTNode3 = xTV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);

                    List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode xTNode6 = xTNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);

                        List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            TreeNode xTNode9 = xTNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName);
                            xTNode9.ForeColor = Color.DarkRed;

                            List<Resource> xLst12 = new List<Resource>();

                            // Both branches run the same query. The branching only decides which
                            // flag values get any 12-level entries at all.
                            if (xFlag == "B") { xLst12 = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xLst9[k].xID && p.xAUorBrand == xFlag).OrderBy(p => p.xSeqNo).ToList(); }
                            else if (xFlag == "U") { xLst12 = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xLst9[k].xID && p.xAUorBrand == xFlag).OrderBy(p => p.xSeqNo).ToList(); }
                            else { xLst12 = new List<Resource>(); }

                            // With an unknown flag xLst12 is empty, so this loop adds nothing.
                            for (int l = 0; l < xLst12.Count; l++)
                            {
                                if (xFlag == "B")
                                {
                                    TreeNode xTNode12 = xTNode9.Nodes.Add(xLst12[l].xID, xLst12[l].xName);
                                    xTNode12.ForeColor = Color.DarkGreen;
                                }
                                else if (xFlag == "U")
                                {
                                    TreeNode xTNode12 = xTNode9.Nodes.Add(xLst12[l].xID, xLst12[l].xName);
                                    xTNode12.ForeColor = Color.DarkMagenta;
                                }
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds two levels only, 3-character roots with their 6-character children, with no
        /// colouring.
        /// </summary>
        public static void xPopTV36(TreeView xTV)
        {
            try
            {
                xTV.Nodes.Clear();

                List<Resource> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xTNode3 = xTV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);

                    List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode xTNode6 = xTNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Builds a flat list of roots. The label puts the ID before the name, e.g. "101 : "
        /// followed by the name, while the key stays the bare ID.
        /// </summary>
        public static void xPopTV3(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();

                List<Resource> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TV.Nodes.Add(xLst3[i].xID, xLst3[i].xID + " : " + xLst3[i].xName);
                }
            }
            catch { }
        }

        /// <summary>
        /// Fills the children of the selected root on demand. It does nothing unless the selected
        /// node is a root (Level 0). The children of every root are cleared first, so only one root
        /// carries children at a time. The selected node is captured before the clearing, and only
        /// its subtree is rebuilt.
        /// </summary>
        public static void xPopTV6(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 0) { return; }

                TreeNode xTNode3 = TV.SelectedNode;
                string xID3 = xTNode3.Name;

                foreach(TreeNode xObx in TV.Nodes)
                { xObx.Nodes.Clear(); }

                List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xID3).OrderBy(p => p.xSeqNo).ToList();
                for (int j = 0; j < xLst6.Count; j++)
                {
                    xTNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);
                }
            }
            catch { }
        }

        /// <summary>
        /// Needs a selected root (Level 0) and matches 9-character IDs against that root's Name as
        /// a 6-character prefix. It therefore yields nodes only when the roots carry 6-character
        /// IDs. Siblings are ordered by xID, not xSeqNo. Only brand ("B") entries appear at the 12
        /// level, and the node is expanded afterwards.
        /// </summary>
        public static void xPopTV9for6(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 0) { return; }

                // All root subtrees are cleared before filling, so repeated selections never
                // duplicate children.
                foreach (TreeNode xObx in TV.Nodes)
                { xObx.Nodes.Clear(); }

                TreeNode xTNode6 = TV.SelectedNode;
                string xID6 = xTNode6.Name;

                List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).OrderBy(p => p.xID).ToList();
                for (int k = 0; k < xLst9.Count; k++)
                {
                    TreeNode xTNode9 = xTNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName);

                    List<Resource> xLst12 = mLst.FindAll(p => p.xID.Length == 12 && p.xID.Substring(0, 9) == xLst9[k].xID && p.xAUorBrand == "B").OrderBy(p => p.xID).ToList();
                    for (int l = 0; l < xLst12.Count; l++)
                    {
                        TreeNode xTNode12 = xTNode9.Nodes.Add(xLst12[l].xID, xLst12[l].xName);
                    }
                }

                xTNode6.Expand();
            }
            catch { }
        }        

        /// <summary>
        /// Needs the selected node at Level 1, a 6-level node under a root. Selecting "101002", for
        /// example, clears the children of every root except "101" and the children of every node
        /// under "101". It then adds the "101002…" 9-level entries. Unlike most methods here, it
        /// shows the exception message.
        /// </summary>
        public static void xPopTV9(TreeView TV)
        {
            try
            {
                if (TV.SelectedNode == null || TV.SelectedNode.Level != 1) { return; }

                TreeNode xTNode6 = TV.SelectedNode;
                string xID6 = xTNode6.Name;

                // Comparing the first three characters of the selected ID with each root's Name
                // keeps the selected node's own root intact, so the node being filled is not
                // removed.
                foreach(TreeNode xObx in TV.Nodes)
                { if (xID6.Substring(0, 3) != xObx.Name) { xObx.Nodes.Clear(); } }

                // This also clears the selected node's previous children, so selecting it again
                // does not duplicate them.
                foreach (TreeNode xObx in xTNode6.Parent.Nodes)
                { xObx.Nodes.Clear(); }

                List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xID6).OrderBy(p => p.xSeqNo).ToList();
                for (int k = 0; k < xLst9.Count; k++)
                {
                    TreeNode xTNode9 = xTNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName);
                }
            }
            catch(Exception ex) 
            {
                MessageBox.Show(ex.Message);
            }
        }

        /// <summary>
        /// Builds the full four-level tree, taking the 12-level entries from xGetList12. When
        /// xShowUnit is true, each 9-level label gets " : " plus the unit name from
        /// MyBookUnits.xGetByID.
        /// </summary>
        public static void xPopTV12(TreeView xTV, Boolean xShowUnit)
        {
            try
            {
                xTV.Nodes.Clear();

                List<Resource> xLst3 = mLst.FindAll(p => p.xID.Length == 3).OrderBy(p => p.xSeqNo).ToList();
                for (int i = 0; i < xLst3.Count; i++)
                {
                    TreeNode xTNode3 = xTV.Nodes.Add(xLst3[i].xID, xLst3[i].xName);

                    List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xLst3[i].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int j = 0; j < xLst6.Count; j++)
                    {
                        TreeNode xTNode6 = xTNode3.Nodes.Add(xLst6[j].xID, xLst6[j].xName);

                        List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                        for (int k = 0; k < xLst9.Count; k++)
                        {
                            TreeNode xTNode9 = new TreeNode();
                            // Any exception thrown while building a label stops the whole build at
                            // that point, and the empty catch leaves the tree partly filled.
                            if (xShowUnit) { xTNode9 = xTNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName + " : " + MyBookUnits.xGetByID(xLst9[k].xUnitID).xName); }
                            else { xTNode9 = xTNode6.Nodes.Add(xLst9[k].xID, xLst9[k].xName); }
                            xTNode9.ForeColor = Color.DarkRed;

                            List<Resource> xLst12 = xGetList12(xLst9[k].xID);
                            for (int l = 0; l < xLst12.Count; l++)
                            {
                                // A 12-level label repeats its parent 9-level name and adds the
                                // entry's unit name, so siblings differ only by unit.
                                TreeNode xTNode12 = xTNode9.Nodes.Add(xLst12[l].xID, xLst9[k].xName + " : " + MyBookUnits.xGetNameFromID(xLst12[l].xUnitID));
                                xTNode12.ForeColor = Color.DarkMagenta;
                            }
                        }
                    }
                }
            }
            catch { }
        }

        /// <summary>
        /// Loads the brand ("B") record for the selected node's ID through xGetByID into the edit
        /// controls, and returns quietly if none is found. IDs longer than 4 characters, meaning
        /// any level below a root, also load unit, rate and options. A root clears the unit
        /// selection and rate. With no selected node, TV.SelectedNode.Name throws and the empty
        /// catch hides the error.
        /// </summary>
        public static void xPopInRev(string xResGrId, TreeView TV, TextBox txtCode, TextBox txtName, TextBox txtDescription, TreeView TVUnit, TextBox txtRate, CheckBox chkTimeDependent, TextBox txtCapacity, TextBox txtClubDist, CheckBox chkMTAcrossItems, TextBox txtAdvNoticeDays)
        {
            try
            {
                Resource xResB = xGetByID(TV.SelectedNode.Name, "B");

                if (xResB == null) { return; }

                txtCode.Text = xResB.xCode;
                txtName.Text = xResB.xName;
                txtDescription.Text = xResB.xDescription;
                txtAdvNoticeDays.Text = xResB.xAdvNoticeDays.ToString();

                if (TV.SelectedNode.Name.Length > 4)
                {
                    // The unit tree uses the same prefix scheme, indexed by the unit ID's first
                    // three characters and then the full ID. A missing key makes the indexer
                    // return null, the next access throws, and the fields below stay unchanged.
                    TVUnit.SelectedNode = TVUnit.Nodes[xResB.xUnitID.Substring(0, 3)].Nodes[xResB.xUnitID];
                    TVUnit.Nodes[xResB.xUnitID.Substring(0, 3)].Expand();

                    txtRate.Text = xResB.xRate.ToString();

                    // Only group "104" uses xRoundOff, which sets both checkboxes together and
                    // fills capacity and distance when true. When xRoundOff is false, the capacity
                    // and distance boxes keep whatever text they had. Other groups clear only
                    // chkTimeDependent.
                    if (xResGrId == "104")
                    {
                        if (xResB.xRoundOff) 
                        { 
                            chkTimeDependent.Checked = true; 
                            chkMTAcrossItems.Checked = true; 
                            txtCapacity.Text = xResB.xCapacity.ToString(); 
                            txtClubDist.Text = xResB.xMTDist.ToString(); 
                        }
                        else { chkTimeDependent.Checked = false; chkMTAcrossItems.Checked = false; }
                    }
                    else { chkTimeDependent.Checked = false; }
                }
                else 
                { 
                    TVUnit.SelectedNode = null; 
                    txtRate.Text = ""; 
                }
            }
            catch { }
        }

        /// <summary>
        /// For a selected node at Level 2 or deeper, shows that resource's xAUMF in txtMF and
        /// selects its unit in TVAU. mLst.Find takes the first entry with a matching ID, whatever
        /// its xAUorBrand value.
        /// </summary>
        public static void xPopInRevAU(TreeView TV, TreeView TVAU, TextBox txtMF)
        {
            try
            {
                if (TV.SelectedNode == null) { return; }
                if (TV.SelectedNode.Level < 2) { return; }

                Resource xRes0 = mLst.Find(p => p.xID == TV.SelectedNode.Name);

                if (xRes0 == null) { return; }

                txtMF.Text = xRes0.xAUMF.ToString();

                string xUnitName = MyBookUnits.xGetNameFromID(xRes0.xUnitID);
                // Uses the same 3-character-prefix-then-full-ID lookup as xPopInRev. An unknown
                // unit throws, and the empty catch hides it after txtMF has already been set.
                TVAU.SelectedNode = TVAU.Nodes[xRes0.xUnitID.Substring(0, 3)].Nodes[xRes0.xUnitID];
            }
            catch { }
        }

        /// <summary>
        /// Writes a bold header, then one grey row per 6-level child of xResID3, each followed by
        /// its 9-level children. The columns hold the ID, the name, xCapacity under "Productivity"
        /// and xMTDist under "ClubDist". r1 counts rows from 1. For example, two 6-level entries
        /// with three and one children fill rows 1 to 6.
        /// </summary>
        public static void xPopWB_ProdByResID3(DevExpress.Spreadsheet.IWorkbook xWB, string xResID3)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet xWS1 = xWB.Worksheets.ActiveWorksheet;

                // This call runs before the "BOLD" style is read from xWB.Styles below.
                DevExp.CheckWBStyle(xWB, "BOLD");

                // FreezeRows(0) keeps the header row in view while scrolling.
                xWS1.FreezeRows(0);

                CellRange xRange1 = xWS1.Range.FromLTRB(0, 0, 3, 0);
                xRange1.Style = xWB.Styles["BOLD"];

                xRange1[0].Value = "xResID"; xRange1[1].Value = "Resource"; xRange1[2].Value = "Productivity"; xRange1[3].Value = "ClubDist";

                List<Resource> xLst6 = mLst.FindAll(p => p.xID.Length == 6 && p.xID.Substring(0, 3) == xResID3).OrderBy(p => p.xSeqNo).ToList();

                int r1 = 0;

                for (int j = 0; j < xLst6.Count; j++)
                {
                    r1 = r1 + 1;

                    CellRange xRange2 = xWS1.Range.FromLTRB(0, r1, 3, r1);
                    xRange2[0].Value = xLst6[j].xID; xRange2[1].Value = xLst6[j].xName; xRange2[2].Value = xLst6[j].xCapacity; xRange2[3].Value = xLst6[j].xMTDist;
                    xRange2.Fill.BackgroundColor = System.Drawing.Color.LightGray;

                    List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length == 9 && p.xID.Substring(0, 6) == xLst6[j].xID).OrderBy(p => p.xSeqNo).ToList();
                    for (int k = 0; k < xLst9.Count; k++)
                    {
                        r1 = r1 + 1;

                        CellRange xRange3 = xWS1.Range.FromLTRB(0, r1, 3, r1);
                        xRange3[0].Value = xLst9[k].xID; xRange3[1].Value = xLst9[k].xName; xRange3[2].Value = xLst9[k].xCapacity; xRange3[3].Value = xLst9[k].xMTDist;
                    }
                }

                // The used range spans the header and all data rows, so every written cell gets a
                // thin black border.
                xWS1.GetUsedRange().Borders.SetAllBorders(System.Drawing.Color.Black, DevExpress.Spreadsheet.BorderLineStyle.Thin);

                // Column 0 still holds each row's ID but is hidden from view after autofit.
                xWS1.Columns.AutoFit(0, 5);
                xWS1.Columns[0].Visible = false;
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }

            // EndUpdate sits outside the try, so the workbook leaves update mode even when filling
            // fails.
            xWB.EndUpdate();
        }

        /// <summary>
        /// Lists one 6-level group without grey group rows. Every ID longer than 6 characters that
        /// starts with xResID6 is included, so 12-level entries appear alongside 9-level ones,
        /// ordered only by xSeqNo. Errors are swallowed without a message.
        /// </summary>
        public static void xPopWB_ProdByResID6(DevExpress.Spreadsheet.IWorkbook xWB, string xResID6)
        {
            try
            {
                xWB.BeginUpdate();

                Worksheet xWS1 = xWB.Worksheets.ActiveWorksheet;

                DevExp.CheckWBStyle(xWB, "BOLD");

                xWS1.FreezeRows(0);

                CellRange xRange1 = xWS1.Range.FromLTRB(0, 0, 3, 0);
                xRange1.Style = xWB.Styles["BOLD"];

                xRange1[0].Value = "xResID"; xRange1[1].Value = "Resource"; xRange1[2].Value = "Productivity"; xRange1[3].Value = "ClubDist";

                int r1 = 0;
                // Because the filter uses Length > 6, a 12-level entry can sit between unrelated
                // 9-level rows when its xSeqNo falls between theirs.
                List<Resource> xLst9 = mLst.FindAll(p => p.xID.Length > 6 && p.xID.Substring(0, 6) == xResID6).OrderBy(p => p.xSeqNo).ToList();
                for (int k = 0; k < xLst9.Count; k++)
                {
                    r1 = r1 + 1;

                    CellRange xRange2 = xWS1.Range.FromLTRB(0, r1, 3, r1);
                    xRange2[0].Value = xLst9[k].xID; xRange2[1].Value = xLst9[k].xName; xRange2[2].Value = xLst9[k].xCapacity; xRange2[3].Value = xLst9[k].xMTDist;
                }

                xWS1.GetUsedRange().Borders.SetAllBorders(System.Drawing.Color.Black, DevExpress.Spreadsheet.BorderLineStyle.Thin);

                xWS1.Columns.AutoFit(0, 5);
                xWS1.Columns[0].Visible = false;
            }
            catch { }

            // This runs after the try as well, so the workbook is released from update mode even
            // after an error.
            xWB.EndUpdate();
        }
    }
}
