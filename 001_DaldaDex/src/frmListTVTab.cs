/*
 * Lets the user pick one entity, or a set of them, of the kind held in mPopListOf (such as "WF",
 * "Item", "MajorItem", "Phase", "Resource" or "Processor") from three tree views on one tabbed
 * form, and writes the choice into gCur. On the Dynamic tab the checked nodes of TVDyna become a
 * flat ID list: nodes are sorted by name length, and shorter names are expanded into their members
 * through the Resources, Processors, Phases and WorkFronts list calls. That list is stored either
 * as a temporary subset through SSs.xAddTempSubSet or as a named subset over SQL through
 * SSs.xAddLstMembersToSubSet. The other two tabs pick a single node from the subset tree or from
 * the full tree. Load must run first, because it fills the trees and seeds mSel and mSSSel from
 * gCur; the action handlers then overwrite those fields and gCur before the form closes.
 */
using CQBClasses;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmListTVTab : Form
    {
        /// <summary>
        /// The kind of list this form works on. Every dispatch below compares it with fixed
        /// strings, and a value Load does not know is only shown in a message box.
        /// </summary>
        private string mPopListOf;
        /// <summary>
        /// The current single ID. "-" means none is chosen yet, and each list builder replaces "-"
        /// with the first ID of its list.
        /// </summary>
        private string mSel = "";
        /// <summary>
        /// Holds "Temp" after a temporary subset is built, the subset key read from gCur in Load,
        /// or the name typed for a saved subset. PopInRev uses a non-"Temp" value as a root key in
        /// TVSS.
        /// </summary>
        private string mSSSel = "";
        /// <summary>
        /// Passed through to the tree fillers. For "WF", Load turns the value "0" into an empty
        /// filter.
        /// </summary>
        private string mLinOrNonLin = "0";
        /// <summary>
        /// Both constructors set this to "-" and nothing changes it, so btnDynaNewSS always hands
        /// "-" to SaveSS, and SaveSSItem then takes its tree-walking branch.
        /// </summary>
        private string mFlag = "-";
        /// <summary>
        /// Names the tab Load opens on, either "Single" or "SS". Any other value leaves the Dynamic
        /// tab in front, because it is the first page added to TC and TC.SelectedIndex starts at 0.
        /// </summary>
        private string mSelTab = "Single";


        /// <summary>
        /// Opens on the Select Single tab, because mSelTab keeps its default.
        /// </summary>
        public frmListTVTab(string xPopListOf, string xLinOrNonLin)
        {
            InitializeComponent();
            mPopListOf = xPopListOf;
            mLinOrNonLin = xLinOrNonLin;
            mFlag = "-";
        }
        /// <summary>
        /// Same as the two-argument form, except that SelTab picks the tab Load shows first.
        /// </summary>
        public frmListTVTab(string xPopListOf, string xLinOrNonLin, string SelTab)
        {
            InitializeComponent();
            mPopListOf = xPopListOf;
            mLinOrNonLin = xLinOrNonLin;
            mFlag = "-";
            mSelTab = SelTab;
        }

        /// <summary>
        /// Clears GVar.Misc.Cancel and picks the start tab. It then fills TVDyna and TVSelSingle
        /// with the same entity tree and TVSS with subset members, and copies the current ID and
        /// subset key from gCur so PopInRev can show the current choice. An exception at any step
        /// skips everything after it, including the caption.
        /// </summary>
        private void frmListTVTab_Load(object sender, EventArgs e)
        {
            try
            {
                GVar.Misc.Cancel = false;
                if (mSelTab == "Single") {
                    TC.SelectedTab = tabSingle;
                }
                else if (mSelTab == "SS")
                {
                    TC.SelectedTab = tabSS;
                }

                if (mPopListOf == "WF")
                {
                    // A mLinOrNonLin of "0" means no filter, so an empty string goes to xPopTV69;
                    // any other value is passed on as it is.
                    if (mLinOrNonLin == "0")
                    {
                        WorkFronts.xPopTV69(TVDyna, "");
                        WorkFronts.xPopTV69(TVSelSingle, "");
                    }
                    else
                    {
                        WorkFronts.xPopTV69(TVDyna, mLinOrNonLin);
                        WorkFronts.xPopTV69(TVSelSingle, mLinOrNonLin);
                    }
                    SSs.xPopTV_SS_Members(TVSS, mPopListOf, mLinOrNonLin);
                    mSel = gCur.WFID9;
                    mSSSel = gCur.WFSSID9;
                    PopInRev();
                }
                else if (mPopListOf == "Item")
                {
                    // The Designer hides the Linear All, Non-Lin All and IDC All buttons and the
                    // Include Minor box; only the "Item" kind shows them.
                    btnDynaLinAll.Visible = true;
                    btnDynaNonLinAll.Visible = true;
                    btnDynaIDCAll.Visible = true;
                    ChkDynaIncludeMinor.Visible = true;
                    Resources.IPopTV(TVDyna, mLinOrNonLin, false);
                    Resources.IPopTV(TVSelSingle, mLinOrNonLin, false);
                    xRemoveMinors();
                    SSs.xPopTV_SS_Members(TVSS, "Item", mLinOrNonLin);
                    mSel = gCur.ItemID9;
                    mSSSel = gCur.ItemSSID;
                    PopInRev();
                }
                else if (mPopListOf == "MajorItem")
                {
                    // Major items get no subset tab. Removing the tab also puts btnSSSingle and
                    // btnSSsingleAndCurSS out of reach. This branch does not touch mSel or mSSSel
                    // and does not call PopInRev.
                    TC.TabPages.Remove(tabSS);
                    btnDynaLinAll.Visible = false;
                    btnDynaNonLinAll.Visible = false;
                    btnDynaIDCAll.Visible = false;
                    ChkDynaIncludeMinor.Visible = false;
                    btnDynaSelectAll.Visible = false;
                    btnDynaUnSelectAll.Visible = false;
                    ItemMajorMinors.xPopTVMajorOnly("101",TVDyna, mLinOrNonLin);
                    ItemMajorMinors.xPopTVMajorOnly("101", TVSelSingle, mLinOrNonLin);
                    SSs.xPopTV_SS_Members(TVSS, "Item", mLinOrNonLin);

                }
                else if (mPopListOf == "Phase")
                {
                    Phases.xPopTV(TVDyna, "");
                    Phases.xPopTV(TVSelSingle, "");
                    // Phases, resources and processors always fill TVSS with "0" rather than with
                    // mLinOrNonLin.
                    SSs.xPopTV_SS_Members(TVSS, "Phase", "0");
                    mSel = gCur.PhID;
                    mSSSel = gCur.PhaseSSID;
                    PopInRev();
                }
                else if (mPopListOf == "Resource")
                {
                    Resources.RPopTV12(TVDyna, false);
                    Resources.RPopTV12(TVSelSingle, false);
                    SSs.xPopTV_SS_Members(TVSS, "Resource", "0");
                    mSel = gCur.ResID;
                    mSSSel = gCur.ResSSID;
                    PopInRev();
                }
                else if (mPopListOf == "Processor")
                {
                    Processors.xPopTV(TVDyna);
                    Processors.xPopTV(TVSelSingle);
                    SSs.xPopTV_SS_Members(TVSS, "Processor", "0");
                    mSel = gCur.RProID;
                    mSSSel = gCur.RProSSID;
                    PopInRev();
                }
                else
                {
                    MessageBox.Show(mPopListOf);
                }
                // The caption is built from the project caption, GVar.Version and the project
                // name, joined by colons.
                this.Text = GVar.PTM.Prj.Caption + ":" + GVar.Version + ":" + GVar.PTM.Prj.Name;
            }
            catch
            {

            }
        }
        /// <summary>
        /// WinForms does not pass Checked down to child nodes, so each of the first four levels is
        /// cleared one by one; nodes deeper than four levels keep their state. mSel and the subset
        /// state are left as they are.
        /// </summary>
        private void btnDynaUnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode tn1 in TVDyna.Nodes)
                {
                    tn1.Checked = false;
                    foreach (TreeNode tn2 in tn1.Nodes)
                    {
                        tn2.Checked = false;
                        foreach (TreeNode tn3 in tn2.Nodes)
                        {
                            tn3.Checked = false;
                            foreach (TreeNode tn4 in tn3.Nodes)
                            {
                                tn4.Checked = false;
                            }
                        }
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Only root nodes are checked. The Phase, Item, Resource and Processor builders behind
        /// SSTempSelect expand each checked three-character name into its members, while
        /// SelectDynaWF9 reads only nine- and six-character names. Unlike the other Dynamic-tab
        /// buttons, this one leaves the form open.
        /// </summary>
        private void btnDynaSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode tn in TVDyna.Nodes)
                {
                    tn.Checked = true;
                }
                mSel = "-";
                mSSSel = "Temp";
                SSTempSelect();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds a temporary item subset from every ID in Resources.xGetList9 whose first
        /// character is "1". The finally block closes the form whether the build returns or throws.
        /// </summary>
        private void btnDynaLinAll_Click(object sender, EventArgs e)
        {
            try {
                mSel = "-";
                mSSSel = "Temp";
                SSTempSelect("1");
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                this.Close();
            }
            
        }

        /// <summary>
        /// Same as Linear All, but keeps IDs whose first character is "2".
        /// </summary>
        private void btnDynaNonLinAll_Click(object sender, EventArgs e)
        {
            try {
                mSel = "-";
                mSSSel = "Temp";
                SSTempSelect("2");
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                this.Close();
            }
        }

        /// <summary>
        /// Stores the name of any selected non-root node. Every builder resets mSel to "-" and
        /// reads TVDyna.SelectedNode again under its own level rule, so a value stored here is
        /// replaced as soon as a builder runs.
        /// </summary>
        private void TVDyna_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try {
                if (TVDyna.SelectedNode == null) { return; }
                if (TVDyna.SelectedNode.Level < 1) { return; }
                mSel = TVDyna.SelectedNode.Name;
            }
            catch
            {
            }

        }

        /// <summary>
        /// The tab check sits inside try. When another tab is showing, the early return still
        /// passes through finally and the form closes without building anything. On the Dynamic
        /// tab, SSTempSelect builds the temporary subset and Cancel is set to false before the form
        /// closes.
        /// </summary>
        private void btnDynaSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (TC.SelectedTab != tabDynaTemp)
                     return;
                mSel = "-";
                mSSSel = "Temp";
                SSTempSelect();
                GVar.Misc.Cancel = false;
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                this.Close();
            }
        }
        #region "Ins Upd Del"

        /// <summary>
        /// Each toggle rebuilds TVDyna through Resources.Activity.xPopTV12 with its third argument
        /// set to true, and calls xRemoveMinors only when the box is now unchecked.
        /// </summary>
        private void ChkDynaIncludeMinor_CheckedChanged(object sender, EventArgs e)
        {
            try {
                Resources.Activity.xPopTV12(TVDyna, mLinOrNonLin, true);
                if (!ChkDynaIncludeMinor.Checked)
                {
                    xRemoveMinors();
                }
            }
            catch
            {
            }
        }


        /// <summary>
        /// Shows frmKXInputBox modally, then reads the name from GVar.Misc.InputName. An empty name
        /// returns before the connection is opened, and the Close in finally does nothing on a
        /// SqlConnection that was never opened. The wait cursor is reset in finally on every path.
        /// </summary>
        private void btnDynaNewSS_Click(object sender, EventArgs e)
        {
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try {
                frmKXInputBox f = new frmKXInputBox();
                f.ShowDialog();
                f.Dispose();
                if (GVar.Misc.InputName == "")
                {
                    return;
                }
                string mSSName = GVar.Misc.InputName;
                this.Cursor = Cursors.WaitCursor;
                // The open connection goes to SaveSS, which returns without saving unless the
                // Dynamic tab is active.
                DBConn.Open();
                SaveSS(DBConn, mSSName,mFlag);
                // TVSS is refilled so the new subset appears. The second argument here is "0", not
                // mLinOrNonLin as in Load.
                SSs.xPopTV_SS_Members(TVSS, mPopListOf, "0");
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                DBConn.Close();
                this.Cursor = Cursors.Default;
            }

        }

        #endregion "Ins Upd Del"
        #region "Misc"


        private void xRemoveMinors()
        {
        }

        
        #endregion "Misc"
        /// <summary>
        /// Copies the selected subset member, and the subset node above it, into gCur, then closes
        /// the form. Level 0 is rejected, so Parent is never null here. For "MajorItem" only the ID
        /// is written, and a kind not listed here closes the form without writing anything.
        /// </summary>
        private void btnSSsingleAndCurSS_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVSS.SelectedNode == null) { return; }
                if (TVSS.SelectedNode.Level == 0) { return; }
                if (mPopListOf == "Phase")
                {
                    gCur.PhSelID =  TVSS.SelectedNode.Name;
                    gCur.PhaseSSID =  TVSS.SelectedNode.Parent.Name;
                }
                else if (mPopListOf == "WF")
                {
                    gCur.WFID9 = TVSS.SelectedNode.Name;
                    gCur.WFSSID9 = TVSS.SelectedNode.Parent.Name;
                }
                else if (mPopListOf == "Item")
                {
                    gCur.ItemID9 = TVSS.SelectedNode.Name;
                    gCur.ItemSSID = TVSS.SelectedNode.Parent.Name;
                }
                else if (mPopListOf == "MajorItem")
                {
                    gCur.ItemID9 = TVSS.SelectedNode.Name;
                }
                else if (mPopListOf == "Resource")
                {
                    gCur.ResID =  TVSS.SelectedNode.Name;
                    gCur.ResSSID =  TVSS.SelectedNode.Parent.Name;
                }
                else if (mPopListOf == "Processor")
                {
                    gCur.RProID =  TVSS.SelectedNode.Name;
                    gCur.RProSSID =  TVSS.SelectedNode.Parent.Name;
                }
                this.Close();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Stops subset header nodes from staying selected: selecting one expands it and clears the
        /// selection, so btnSSsingleAndCurSS then finds no node.
        /// </summary>
        private void TVSS_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try {
                if (TVSS.SelectedNode == null) { return; }
                if (TVSS.SelectedNode.Level == 0)
                {
                    TVSS.SelectedNode.Expand();
                    TVSS.SelectedNode = null;
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Stores the node selected in TVSS as a one-member temporary subset; SSTempSelSingle then
        /// closes the form.
        /// </summary>
        private void btnSSSingle_Click(object sender, EventArgs e)
        {
            try {
                mSel = "-";
                mSSSel = "Temp";
                SSTempSelSingle();
            }
            catch
            {
            }
        }


        /// <summary>
        /// The only exit that sets GVar.Misc.Cancel to true. btnSelSingleExit leaves the false
        /// value that Load set.
        /// </summary>
        private void btnSSExit_Click(object sender, EventArgs e)
        {
            try {
                GVar.Misc.Cancel = true;
                this.Close();
            }
            catch
            {
            }
        }

        private void btnSelSingleExit_Click(object sender, EventArgs e)
        {
            try
            {

                this.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes the selected node's name into gCur only when the node sits at the depth used for
        /// that kind: level 1 for Phase and WF, level 2 or deeper for Item, exactly level 2 for
        /// Resource and Processor. A node at any other depth returns without closing the form.
        /// MajorItem, SchG and kinds not listed here close the form without writing anything.
        /// </summary>
        private void btnSelSingle_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVSelSingle.SelectedNode == null) { return; }
                if (mPopListOf == "Phase")
                {
                    if (TVSelSingle.SelectedNode.Level != 1) { return; }
                    gCur.PhSelID =  TVSelSingle.SelectedNode.Name;
                }
                else if (mPopListOf == "WF")
                {
                    if (TVSelSingle.SelectedNode.Level != 1) { return; }
                    gCur.WFID9 =  TVSelSingle.SelectedNode.Name;
                }
                else if (mPopListOf == "Item")
                {
                    if (TVSelSingle.SelectedNode.Level < 2) { return; }
                    gCur.ItemID9 =  TVSelSingle.SelectedNode.Name;
                }
                else if (mPopListOf == "MajorItem")
                {
                }
                else if (mPopListOf == "SchG")
                {
                }
                else if (mPopListOf == "Resource")
                {
                    if (TVSelSingle.SelectedNode.Level != 2) { return; }
                    gCur.ResID =  TVSelSingle.SelectedNode.Name;
                }
                else if (mPopListOf == "Processor")
                {
                    if (TVSelSingle.SelectedNode.Level != 2) { return; }
                    gCur.RProID =  TVSelSingle.SelectedNode.Name;
                }
                this.Close();
            }
            catch
            {

            }
        }

        /// <summary>
        /// Shows the previous choice again. When mSSSel is "Temp", it re-checks the members of the
        /// temporary subset in TVDyna and selects mSel there; otherwise it expands the subset root
        /// named by mSSSel in TVSS and selects mSel under it.
        /// </summary>
        private void PopInRev()
        {
            try
            {
                if (mSSSel == "Temp")
                {
                    if (mPopListOf == "Item")
                    {
                        // Each member ID starts with its ancestors' IDs, so its first three and
                        // six characters are the keys of its level-0 and level-1 nodes. For a
                        // nine-character ID "ABCDEFGHI", the code expands "ABC" and "ABCDEF", then
                        // checks "ABCDEFGHI". A twelve-character ID is found one level deeper,
                        // under its nine-character prefix.
                        List<string> mlst = SSs.xGetLstSSMemberID_BySSID("102000"); //Temp
                        for (int i = 0; i < mlst.Count; i++)
                        {
                            // If a member has no matching node, the string indexer returns null
                            // and the next access throws. The empty catch then ends the whole
                            // restore at that member, so later members stay unchecked.
                            if (!TVDyna.Nodes[mlst[i].Substring(0, 3)].IsExpanded)
                            {
                                TVDyna.Nodes[mlst[i].Substring(0, 3)].Expand();
                            }
                            if (!TVDyna.Nodes[mlst[i].Substring(0, 3)].Nodes[mlst[i].Substring(0, 6)].IsExpanded)
                            {
                                TVDyna.Nodes[mlst[i].Substring(0, 3)].Nodes[mlst[i].Substring(0, 6)].Expand();
                            }
                            // IDs of any other length only expand their ancestors and are not
                            // checked themselves.
                            if (mlst[i].ToString().Length == 9)
                            {
                                TVDyna.Nodes[mlst[i].Substring(0, 3)].Nodes[mlst[i].Substring(0, 6)].Nodes[mlst[i].ToString()].Checked = true;
                            }
                            else if (mlst[i].ToString().Length == 12)
                            {
                                TVDyna.Nodes[mlst[i].Substring(0, 3)].Nodes[mlst[i].Substring(0, 6)].Nodes[mlst[i].Substring(0, 9)].Nodes[mlst[i].ToString()].Checked = true;
                            }
                        }
                        // mSel is looked up as a level-2 child under its own three- and
                        // six-character prefixes.
                        TVDyna.SelectedNode = TVDyna.Nodes[mSel.Substring(0, 3)].Nodes[mSel.Substring(0, 6)].Nodes[mSel];
                    }
                    else if (mPopListOf == "Resource")
                    {
                        // Resource members are always checked at level 2, under their three- and
                        // six-character prefixes.
                        List<string> mlst = SSs.xGetLstSSMemberID_BySSID("103000"); //Temp
                        for (int i = 0; i < mlst.Count; i++)
                        {
                            if (!TVDyna.Nodes[mlst[i].Substring(0, 3)].IsExpanded)
                            {
                                TVDyna.Nodes[mlst[i].Substring(0, 3)].Expand();
                            }
                            if (!TVDyna.Nodes[mlst[i].Substring(0, 3)].Nodes[mlst[i].Substring(0, 6)].IsExpanded)
                            {
                                TVDyna.Nodes[mlst[i].Substring(0, 3)].Nodes[mlst[i].Substring(0, 6)].Expand();
                            }
                            TVDyna.Nodes[mlst[i].Substring(0, 3)].Nodes[mlst[i].Substring(0, 6)].Nodes[mlst[i].ToString()].Checked = true;
                        }
                        TVDyna.SelectedNode = TVDyna.Nodes[mSel.Substring(0, 3)].Nodes[mSel.Substring(0, 6)].Nodes[mSel];
                    }
                    else if (mPopListOf == "WorkFront")
                    {

                        // Here the member IDs and mSel are used directly as root node keys.
                        List<string> mlst = SSs.xGetLstSSMemberID_BySSID("105000"); //Temp
                        for (int i = 0; i < mlst.Count; i++)
                        {
                            TVDyna.Nodes[mlst[i]].Checked = true;
                        }
                        TVDyna.SelectedNode = TVDyna.Nodes[mSel];
                    }
                }
                else
                {
                    // TreeNodeCollection's string indexer returns null for a missing key, so a
                    // subset not in TVSS is skipped. A missing mSel under a subset that does exist
                    // just leaves TVSS with nothing selected.
                    if (TVSS.Nodes[mSSSel] != null)
                    {
                        TVSS.Nodes[mSSSel].Expand();
                        TVSS.SelectedNode = TVSS.Nodes[mSSSel].Nodes[mSel];
                    }
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Runs the builder for the current kind, then passes the same kind to SSs.xSerTemp.
        /// xSerTemp runs even when the builder returned early because nothing was collected. Only
        /// the Dynamic tab is accepted. StartsWith lets any kind beginning with "Phase" reach
        /// SelectDynaPhase, while SSTempSelSingle and SaveSS need exactly "Phase".
        /// </summary>
        private void SSTempSelect(string xFlag = "0")
        {
            try {
                if (TC.SelectedTab != tabDynaTemp) { return; }
                if (mPopListOf.StartsWith("Phase"))
                {
                    SelectDynaPhase();
                }
                else if (mPopListOf == "WF")
                {
                    SelectDynaWF9();
                }
                else if (mPopListOf == "Item")
                {
                    SelectDynaItem(xFlag);
                }
                else if (mPopListOf == "MajorItem")
                {
                    SelectDynaMajorItem();
                }
                else if (mPopListOf == "Resource")
                {
                    SelectDynaResource();
                }
                else if (mPopListOf == "Processor")
                {
                    SelectDynaRPro();
                }
                SSs.xSerTemp(mPopListOf);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the member list of a temporary item subset. Flags "1", "2" and "9" take every ID
        /// from Resources.xGetList9 whose first character matches the flag and ignore the tree
        /// entirely, so mSel falls back to the first ID. Any other flag walks the checked nodes.
        /// </summary>
        private void SelectDynaItem(string xFlag = "0")
        {
            try {
                if (TC.SelectedTab != tabDynaTemp) { return; }
                List<string> mLstt = new List<string>();
                mSel = "-";
                if (xFlag == "1")
                {
                    mLstt = Resources.xGetList9().FindAll(p => p.xID.Substring(0, 1) == "1").Select(p => p.xID).ToList();
                }
                else if (xFlag == "2")
                {
                    mLstt = Resources.xGetList9().FindAll(p => p.xID.Substring(0, 1) == "2").Select(p => p.xID).ToList();
                }
                else if (xFlag == "9")
                {
                    mLstt = Resources.xGetList9().FindAll(p => p.xID.Substring(0, 1) == "9").Select(p => p.xID).ToList();
                }
                else
                {
                    // Checked names are grouped by length. Nine-character names are taken as they
                    // are, and six- and three-character names are expanded below. This path does
                    // not collect twelve-character names, unlike SaveSSItem.
                    List<string> m9 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 9).Select(n => n.Name).ToList();
                    List<string> m6 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 6).Select(n => n.Name).ToList();
                    List<string> m3 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 3).Select(n => n.Name).ToList();
                    mLstt.AddRange(m9);
                    // Each checked three-character name expands through xGetList6 into its
                    // six-character children, then into their nine- and twelve-character
                    // descendants. xGetList9 is called twice per child: once to add the IDs and
                    // once to walk them.
                    foreach (string cmb in m3)
                    {
                        foreach (string mQ in Resources.xGetList6(cmb).Select(p => p.xID).ToList())
                        {
                            mLstt.AddRange(Resources.xGetList9(mQ).Select(p => p.xID).ToList());
                            foreach (string mQQ in Resources.xGetList9(mQ).Select(p => p.xID).ToList())
                            {
                                mLstt.AddRange(Resources.xGetList12(mQQ).Select(p => p.xID).ToList());
                            }
                        }
                    }

                    // If a root and one of its children are both checked, their descendants are
                    // added twice. A checked nine-character node under a checked parent also
                    // appears twice. The list reaches xAddTempSubSet without duplicates being
                    // removed.
                    foreach (string mo in m6)
                    {
                        mLstt.AddRange(Resources.xGetList9(mo).Select(p => p.xID).ToList());
                        foreach (string mQ in Resources.xGetList9(mo).Select(p => p.xID).ToList())
                        {
                            mLstt.AddRange(Resources.xGetList12(mQ).Select(p => p.xID).ToList());
                        }
                    }
                    // Only a level-2 selection counts as the current item; any other depth leaves
                    // mSel at "-".
                    if (TVDyna.SelectedNode != null)
                    {
                        if (TVDyna.SelectedNode.Level == 2)
                        {
                            mSel = TVDyna.SelectedNode.Name;
                        }
                    }

                }

                // If nothing was collected, no subset is written and gCur is left unchanged.
                if (mLstt.Count == 0)
                {
                    return;
                }
                // Every builder follows the same two rules. With no usable selection, the first
                // collected ID becomes current; a selected ID missing from the list is appended,
                // so the current ID is always a member. Example: checked leaves A and B with the
                // unchecked leaf C selected gives the list A, B, C and sets mSel to C.
                if( mSel == "-" ) { mSel = mLstt[0]; }
                if (!mLstt.Contains(mSel)) { mLstt.Add(mSel); }

                // mSSSel set to "Temp" tells PopInRev to restore this choice from TVDyna next
                // time.
                SSs.xAddTempSubSet(mLstt, mPopListOf);
                mSSSel = "Temp";
                // gCur receives the same fixed ID that PopInRev passes to xGetLstSSMemberID_BySSID
                // for items.
                gCur.ItemSSID = "102000";
                gCur.ItemID9 = mSel;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Major items build no subset. The selected node's name at any level, or "-" when nothing
        /// is selected, goes straight into gCur.ItemID9.
        /// </summary>
        private void SelectDynaMajorItem()
        {
            try {
                if (TC.SelectedTab != tabDynaTemp) { return; }
                mSel = "-";
                if (TVDyna.SelectedNode != null)
                {
                    mSel = TVDyna.SelectedNode.Name;
                }
                gCur.ItemID9 = mSel;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects processor IDs. Checked nine-character names are kept, six-character names
        /// expand through Processors.xGetList9, and three-character names expand through xGetList6
        /// and then xGetList9. A level-2 selection becomes current.
        /// </summary>
        private void SelectDynaRPro()
        {
            try {
                if (TC.SelectedTab != tabDynaTemp) { return; }
                List<string> mLstt = new List<string>();
                mSel = "-";
                List<string> m9 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 9).Select(n => n.Name).ToList();
                List<string> m6 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 6).Select(n => n.Name).ToList();
                List<string> m3 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 3).Select(n => n.Name).ToList();
                mLstt.AddRange(m9);
                foreach (string mT in m6)
                {
                    mLstt.AddRange(Processors.xGetList9(mT).Select(p => p.xID).ToList());

                }
                foreach (string mT in m3)
                {
                    foreach (string mQ in Processors.xGetList6(mT).Select(p => p.xID).ToList())
                    {
                        mLstt.AddRange(Processors.xGetList9(mQ).Select(p => p.xID).ToList());
                    }
                }
                if (TVDyna.SelectedNode != null)
                {
                    if (TVDyna.SelectedNode.Level == 2)
                    {
                        mSel = TVDyna.SelectedNode.Name;
                    }
                }
                if (mLstt.Count == 0)
                {
                    return;
                }
                if (mSel == "-") { mSel = mLstt[0]; }
                if (!mLstt.Contains(mSel)) { mLstt.Add(mSel); }

                SSs.xAddTempSubSet(mLstt, mPopListOf);
                mSSSel = "Temp";
                gCur.RProID = mSel;
                gCur.RProSSID = "104000";
            }
            catch
            {
            }
        }



        /// <summary>
        /// Phase IDs stop at six characters. Checked six-character names are taken, checked
        /// three-character names expand through Phases.xGetList6, and a level-1 selection becomes
        /// current.
        /// </summary>
        private void SelectDynaPhase()
        {
            try {
                if (TC.SelectedTab != tabDynaTemp) { return; }
                List<string> mLstt = new List<string>();
                List<string> m6 = new List<string>();
                List<string> m3 = new List<string>();
                mSel = "-";
                m6 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 6).Select(n => n.Name).ToList();
                m3 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 3).Select(n => n.Name).ToList();
                mLstt.AddRange(m6);
                foreach (string mQ in m3)
                {
                    mLstt.AddRange(Phases.xGetList6(mQ).Select(p => p.xID).ToList());
                }
                // Drops every collected ID longer than five characters whose fourth character is
                // "2", whether it came from the tree or from expansion. Example: "ABC2EF" is
                // removed and "ABC1EF" is kept. The selection is read after this filter, so the
                // membership rule below puts a selected ID back even if the filter matched it.
                mLstt.RemoveAll(p => p.Length > 5 && p.Substring(3, 1) == "2");
                if (TVDyna.SelectedNode != null)
                {
                    if (TVDyna.SelectedNode.Level == 1)
                    {
                        mSel = TVDyna.SelectedNode.Name;
                    }
                }
                if (mLstt.Count == 0)
                {
                    return;
                }
                if (mSel == "-") { mSel = mLstt[0]; }
                if (!mLstt.Contains(mSel)) { mLstt.Add(mSel); }

                SSs.xAddTempSubSet(mLstt, mPopListOf);
                mSSSel = "Temp";
                gCur.PhSelID = mSel;
                gCur.PhaseSSID = "101000";
            }
            catch
            {
            }
        }


        /// <summary>
        /// Work-front subsets hold nine-character IDs. Checked nine-character names are kept, and
        /// each checked six-character name expands through WorkFronts.xGetList9By6. Only a level-1
        /// selection becomes current, and its name is appended if the list does not already hold
        /// it.
        /// </summary>
        private void SelectDynaWF9()
        {
            try {
                if (TC.SelectedTab != tabDynaTemp) { return; }
                List<string> mLstt = new List<string>();
                List<string> m9 = new List<string>();
                List<string> m6 = new List<string>();
                List<string> m3 = new List<string>();
                mSel = "-";
                m9 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 9).Select(n => n.Name).ToList();
                m6 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 6).Select(n => n.Name).ToList();
                mLstt.AddRange(m9);
                foreach (string mQ in m6)
                {
                    mLstt.AddRange(WorkFronts.xGetList9By6(mQ).Select(p => p.xID).ToList());
                }
                if (TVDyna.SelectedNode != null)
                {
                    if (TVDyna.SelectedNode.Level == 1)
                    {
                        mSel = TVDyna.SelectedNode.Name;
                    }
                }
                if (mLstt.Count == 0)
                {
                    return;
                }
                if (mSel == "-") { mSel = mLstt[0]; }
                if (!mLstt.Contains(mSel)) { mLstt.Add(mSel); }

                SSs.xAddTempSubSet(mLstt, mPopListOf);
                mSSSel = "Temp";
                gCur.WFID9 = mSel;
                gCur.WFSSID9 = "105000";
            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects only checked three-character names and takes the selected node, at any level,
        /// as current.
        /// </summary>
        private void SelectDynaWF()
        {
            try {
                if (TC.SelectedTab != tabDynaTemp) { return; }
                List<string> mLstt = new List<string>();
                List<string> m3 = new List<string>();
                mSel = "-";
                m3 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 3).Select(n => n.Name).ToList();
                mLstt.AddRange(m3);
                if (TVDyna.SelectedNode != null)
                {
                    mSel = TVDyna.SelectedNode.Name;
                }
                if (mLstt.Count == 0)
                {
                    return;
                }
                if (mSel == "-") { mSel = mLstt[0]; }
                if (!mLstt.Contains(mSel)) { mLstt.Add(mSel); }

                SSs.xAddTempSubSet(mLstt, mPopListOf);
                mSSSel = "Temp";
                gCur.WFID9 = mSel;
                gCur.WFSSID9 = "105000";
            }
            catch
            {
            }
        }
        /// <summary>
        /// Resource builder. Nine-character names are kept, six- and three-character names expand
        /// to nine-character IDs, and checked twelve-character names are appended last. A selection
        /// at level 2 or 3 becomes current.
        /// </summary>
        private void SelectDynaResource()
        {
            try {
                if (TC.SelectedTab != tabDynaTemp) { return; }
                List<string> mLstt = new List<string>();
                mSel = "-";
                List<string> m12 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 12).Select(n => n.Name).ToList();
                List<string> m9 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 9).Select(n => n.Name).ToList();
                List<string> m6 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 6).Select(n => n.Name).ToList();
                List<string> m3 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 3).Select(n => n.Name).ToList();
                mLstt.AddRange(m9);
                foreach (string mX in m6)
                {
                    mLstt.AddRange(Resources.xGetList9(mX).Select(p => p.xID).ToList());
                }
                foreach (string cmb in m3)
                {
                    foreach (string mQ in Resources.xGetList6(cmb).Select(p => p.xID).ToList())
                    {
                        mLstt.AddRange(Resources.xGetList9(mQ).Select(p => p.xID).ToList());
                    }
                }
                if (TVDyna.SelectedNode != null)
                {
                    if (TVDyna.SelectedNode.Level == 2)
                    {
                        mSel = TVDyna.SelectedNode.Name;
                    }
                    else if (TVDyna.SelectedNode.Level == 3)
                    {
                        mSel = TVDyna.SelectedNode.Name;
                    }
                }
                // Because twelve-character names are appended after the others, mLstt[0], the
                // fallback current ID, is a nine-character ID unless only twelve-character nodes
                // were checked.
                mLstt.AddRange(m12);
                if (mLstt.Count == 0)
                {
                    return;
                }
                if (mSel == "-") { mSel = mLstt[0]; }
                if (!mLstt.Contains(mSel)) { mLstt.Add(mSel); }

                SSs.xAddTempSubSet(mLstt, mPopListOf);
                mSSSel = "Temp";
                gCur.ResID = mSel;
                gCur.ResSSID = "103000";
            }
            catch
            {
            }
        }
        /// <summary>
        /// Single-selection counterpart of SSTempSelect, for the From Sub Set tab. It does not
        /// check which tab is active. It closes the form after xSerTemp even when the helper
        /// returned early because no member node was selected. The xFlag argument is not read.
        /// </summary>
        private void SSTempSelSingle(string xFlag = "0")
        {
            try
            {

                if (mPopListOf == "Phase")
                {
                    SelectDynaPhaseSingle();
                }
                else if (mPopListOf == "WF")
                {
                    SelectDynaWF6Single();
                }
                else if (mPopListOf == "Item")
                {
                    SelectDynaItemSingle();
                }
                else if (mPopListOf == "MajorItem")
                {
                    SelectDynaMajorItemSingle();
                }
                else if (mPopListOf == "Resource")
                {
                    SelectDynaResourceSingle();
                }
                else if (mPopListOf == "Processor")
                {
                    SelectDynaRProSingle();
                }
                SSs.xSerTemp(mPopListOf);
                this.Close();

            }
            catch
            {
            }
        }

        /// <summary>
        /// All the single helpers follow one pattern. Each takes the selected non-root TVSS node,
        /// stores it as a one-member temporary subset, sets mSSSel to "Temp", and writes the ID and
        /// the kind's fixed temporary subset ID into gCur. An empty or level-0 selection writes
        /// nothing.
        /// </summary>
        private void SelectDynaResourceSingle()
        {
            try {
                if (TVSS.SelectedNode == null) { return; }
                if (TVSS.SelectedNode.Level == 0) { return; }
                {
                    mSel = TVSS.SelectedNode.Name;

                    SSs.xAddTempSubSet(new List<string> { mSel }, mPopListOf);
                    mSSSel = "Temp";
                    gCur.ResID = mSel;
                    gCur.ResSSID = "103000";

                }
            }
            catch
            {
            }
        }

        private void SelectDynaPhaseSingle()
        {
            try {
                if (TVSS.SelectedNode == null) { return; }
                if (TVSS.SelectedNode.Level == 0) { return; }
                {
                    mSel = TVSS.SelectedNode.Name;

                    SSs.xAddTempSubSet(new List<string> { mSel }, mPopListOf);
                    mSSSel = "Temp";
                    gCur.PhSelID = mSel;
                    gCur.PhaseSSID = "101000";
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// The selected TVSS node is stored as it is, with no check on the length of its name.
        /// </summary>
        private void SelectDynaWF6Single()
        {
            try {
                if (TVSS.SelectedNode == null) { return; }
                if (TVSS.SelectedNode.Level == 0) { return; }
                {
                    mSel = TVSS.SelectedNode.Name;

                    SSs.xAddTempSubSet(new List<string> { mSel }, mPopListOf);
                    mSSSel = "Temp";
                    gCur.WFID9 = mSel;
                    gCur.WFSSID9 = "105000";
                }
            }
            catch
            {
            }
        }
        private void SelectDynaWFSingle()
        {
            try {
                if (TVSS.SelectedNode == null) { return; }
                if (TVSS.SelectedNode.Level == 0) { return; }
                {
                    mSel = TVSS.SelectedNode.Name;

                    SSs.xAddTempSubSet(new List<string> { mSel }, mPopListOf);
                    mSSSel = "Temp";
                    gCur.WFID9 = mSel;
                    gCur.WFSSID9 = "105000";
                }
            }
            catch
            {
            }
        }

        private void SelectDynaItemSingle()
        {
            try {
                if (TVSS.SelectedNode == null) { return; }
                if (TVSS.SelectedNode.Level == 0) { return; }
                {
                    mSel = TVSS.SelectedNode.Name;

                    SSs.xAddTempSubSet(new List<string> { mSel }, mPopListOf);
                    mSSSel = "Temp";
                    gCur.ItemID9 = mSel;
                    gCur.ItemSSID = "102000";
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Major items use the item fields in gCur, including the item temporary subset ID.
        /// </summary>
        private void SelectDynaMajorItemSingle()
        {
            try
            {
                if (TVSS.SelectedNode == null) { return; }
                if (TVSS.SelectedNode.Level == 0) { return; }
                {
                    mSel = TVSS.SelectedNode.Name;

                    SSs.xAddTempSubSet(new List<string> { mSel }, mPopListOf);
                    mSSSel = "Temp";
                    gCur.ItemID9 = mSel;
                    gCur.ItemSSID = "102000";
                }
            }
            catch
            {
            }
        }
        private void SelectDynaRProSingle()
        {
            try {
                if (TVSS.SelectedNode == null) { return; }
                if (TVSS.SelectedNode.Level == 0) { return; }
                {
                    mSel = TVSS.SelectedNode.Name;

                    SSs.xAddTempSubSet(new List<string> { mSel }, mPopListOf);
                    mSSSel = "Temp";
                    gCur.RProID = mSel;
                    gCur.RProSSID = "104000";
                }
            }
            catch
            {
            }
        }




        /// <summary>
        /// Saves the Dynamic tab's checked nodes as a named subset over the open DBConn. It returns
        /// at once on other tabs, and "MajorItem" or kinds not listed here save nothing.
        /// btnDynaNewSS refreshes TVSS in every case.
        /// </summary>
        private void SaveSS(SqlConnection DBConn, string xSSName, string xFlag = "0")
        {
            try {
                if (TC.SelectedTab != tabDynaTemp) { return; }
                if (mPopListOf == "Phase")
                {
                    SaveSSPhase(DBConn, xSSName);
                }
                else if (mPopListOf == "WF")
                {
                    SaveSSWF9Lin(DBConn, xSSName);
                }
                else if (mPopListOf == "Item")
                {
                    SaveSSItem(DBConn, xSSName, xFlag);
                }
                else if (mPopListOf == "MajorItem")
                {
                }
                else if (mPopListOf == "SchG")
                {
                    SaveSSSchG(DBConn, xSSName);
                }
                else if (mPopListOf == "Resource")
                {
                    SaveSSResource(DBConn, xSSName);
                }
                else if (mPopListOf == "Processor")
                {
                    SaveSSRPro(DBConn, xSSName);
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Collects the same list as SelectDynaResource, but sends it to SSs.xAddLstMembersToSubSet
        /// under the typed name. mSSSel takes that name, while gCur.ResSSID takes the ID the call
        /// returns.
        /// </summary>
        private void SaveSSResource(SqlConnection DBConn, string xSSName)
        {
            try {
                if (TC.SelectedTab != tabDynaTemp) { return; }
                List<string> mLstt = new List<string>();
                mSel = "-";
                List<string> m12 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 12).Select(n => n.Name).ToList();
                List<string> m9 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 9).Select(n => n.Name).ToList();
                List<string> m6 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 6).Select(n => n.Name).ToList();
                List<string> m3 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 3).Select(n => n.Name).ToList();
                mLstt.AddRange(m9);
                foreach (string mX in m6)
                {
                    mLstt.AddRange(Resources.xGetList9(mX).Select(p => p.xID).ToList());
                }
                foreach (string cmb in m3)
                {
                    foreach (string mQ in Resources.xGetList6(cmb).Select(p => p.xID).ToList())
                    {
                        mLstt.AddRange(Resources.xGetList9(mQ).Select(p => p.xID).ToList());
                    }
                }
                if (TVDyna.SelectedNode != null)
                {
                    if (TVDyna.SelectedNode.Level == 2)
                    {
                        mSel = TVDyna.SelectedNode.Name;
                    }
                    else if (TVDyna.SelectedNode.Level == 3)
                    {
                        mSel = TVDyna.SelectedNode.Name;
                    }
                }

                mLstt.AddRange(m12);

                if (mLstt.Count == 0)
                {
                    return;
                }
                if (mSel == "-") { mSel = mLstt[0]; }
                if (!mLstt.Contains(mSel)) { mLstt.Add(mSel); }

                string mResSSID = SSs.xAddLstMembersToSubSet(DBConn, xSSName, mLstt, "Resource");
                mSSSel =  xSSName;
                gCur.ResID = mSel;
                gCur.ResSSID = mResSSID;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Builds the phase list as SelectDynaPhase does, including removing IDs whose fourth
        /// character is "2", then saves it under the typed name.
        /// </summary>
        private void SaveSSPhase(SqlConnection DBConn, string xSSName)
        {
            try {
                if (TC.SelectedTab != tabDynaTemp) { return; }
                List<string> mLstt = new List<string>();
                List<string> m6 = new List<string>();
                List<string> m3 = new List<string>();
                mSel = "-";
                m6 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 6).Select(n => n.Name).ToList();
                m3 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 3).Select(n => n.Name).ToList();
                mLstt.AddRange(m6);
                foreach (string mQ in m3)
                {
                    mLstt.AddRange(Phases.xGetList6(mQ).Select(p => p.xID).ToList());
                }
                mLstt.RemoveAll(p => p.Length > 5 && p.Substring(3, 1) == "2");
                if (TVDyna.SelectedNode != null)
                {
                    if (TVDyna.SelectedNode.Level == 1)
                    {
                        mSel = TVDyna.SelectedNode.Name;
                    }
                }
                if (mLstt.Count == 0)
                {
                    return;
                }
                if (mSel == "-") { mSel = mLstt[0]; }
                if (!mLstt.Contains(mSel)) { mLstt.Add(mSel); }

                string mPhaseSSID = SSs.xAddLstMembersToSubSet(DBConn, xSSName, mLstt, "Phase");
                mSSSel = xSSName;
                gCur.PhSelID = mSel;
                gCur.PhaseSSID = mPhaseSSID;
            }
            catch
            {
            }
        }
        /// <summary>
        /// Saves the checked three-character names under the kind "WorkFront", with the selected
        /// node at any level as current.
        /// </summary>
        private void SaveSSWF(SqlConnection DBConn, string xSSName)
        {
            try {
                if (TC.SelectedTab != tabDynaTemp) { return; }
                List<string> mLstt = new List<string>();
                List<string> m3 = new List<string>();
                mSel = "-";
                m3 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 3).Select(n => n.Name).ToList();
                mLstt.AddRange(m3);

                if (TVDyna.SelectedNode != null)
                {
                    mSel = TVDyna.SelectedNode.Name;
                }
                if (mLstt.Count == 0)
                {
                    return;
                }
                if (mSel == "-") { mSel = mLstt[0]; }
                if (!mLstt.Contains(mSel)) { mLstt.Add(mSel); }

                string mWFSSID = SSs.xAddLstMembersToSubSet(DBConn, xSSName, mLstt, "WorkFront");
                mSSSel =  xSSName;
                gCur.WFID9 = mSel;
                gCur.WFSSID9 = mWFSSID;
            }
            catch
            {
            }
        }
        /// <summary>
        /// SaveSS sends "WF" here. Unlike the other savers, this one passes mPopListOf rather than
        /// a fixed kind string to xAddLstMembersToSubSet. Only a level-1 selection becomes current.
        /// </summary>
        private void SaveSSWF9Lin(SqlConnection DBConn, string xSSName)
        {
            try
            {
                if (TC.SelectedTab != tabDynaTemp) { return; }
                List<string> mLstt = new List<string>();
                List<string> m9 = new List<string>();
                List<string> m6 = new List<string>();
                List<string> m3 = new List<string>();
                mSel = "-";
                // Here checked 9-character nodes are stored as they are, and checked 6-character
                // nodes are expanded through xGetList9By6.
                m9 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 9).Select(n => n.Name).ToList();
                m6 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 6).Select(n => n.Name).ToList();
                mLstt.AddRange(m9);
                foreach (string mQ in m6)
                {
                    mLstt.AddRange(WorkFronts.xGetList9By6(mQ).Select(p => p.xID).ToList());
                }
                if (TVDyna.SelectedNode != null)
                {
                    if (TVDyna.SelectedNode.Level == 1)
                    {
                        mSel = TVDyna.SelectedNode.Name;
                    }
                }
                if (mLstt.Count == 0)
                {
                    return;
                }
                if (mSel == "-") { mSel = mLstt[0]; }
                if (!mLstt.Contains(mSel)) { mLstt.Add(mSel); }

                string mWFSSID = SSs.xAddLstMembersToSubSet(DBConn, xSSName, mLstt, mPopListOf);
                mSSSel = xSSName;
                gCur.WFID9 = mSel;
                gCur.WFSSID9 = mWFSSID;
            }
            catch
            {
            }
        }





        private void SaveSSSchG(SqlConnection DBConn, string xSSName)
        {

        }

        /// <summary>
        /// Flags "1" and "2" take every ID from Resources.xGetList9or12 whose first character
        /// matches. Any other flag, including the "-" that btnDynaNewSS passes, walks the tree.
        /// Unlike SelectDynaItem, checked twelve-character names are appended last, so the fallback
        /// current ID comes from the nine-character part when there is one.
        /// </summary>
        private void SaveSSItem(SqlConnection DBConn, string xSSName, string xFlag = "0")
        {
            try {
                if (TC.SelectedTab != tabDynaTemp) { return; }
                List<string> mLstt = new List<string>();
                mSel = "-";
                if(xFlag == "1")
                {
                    mLstt = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "1").Select(p => p.xID).ToList();

                }
                else if (xFlag == "2")
                {
                    mLstt = Resources.xGetList9or12().FindAll(p => p.xID.Substring(0, 1) == "2").Select(p => p.xID).ToList();

                }
                else
                {
                    List<string> m12 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 12).Select(n => n.Name).ToList();
                    List<string> m9 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 9).Select(n => n.Name).ToList();
                    List<string> m6 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 6).Select(n => n.Name).ToList();
                    List<string> m3 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 3).Select(n => n.Name).ToList();
                    mLstt.AddRange(m9);
                    foreach (string mQ in m3)
                    {
                        foreach (string mQQ in Resources.xGetList6(mQ).Select(p => p.xID).ToList())
                        {
                            mLstt.AddRange(Resources.xGetList9(mQQ).Select(p => p.xID).ToList());
                            foreach (string mQQQ in Resources.xGetList9(mQQ).Select(p => p.xID).ToList())
                            {
                                mLstt.AddRange(Resources.xGetList12(mQQQ).Select(p => p.xID).ToList());
                            }
                        }
                    }

                    foreach (string mQ in m6)
                    {
                        mLstt.AddRange(Resources.xGetList9(mQ).Select(p => p.xID).ToList());
                        foreach (string mQQ in Resources.xGetList9(mQ).Select(p => p.xID).ToList())
                        {
                            mLstt.AddRange(Resources.xGetList12(mQQ).Select(p => p.xID).ToList());
                        }
                    }
                    if (TVDyna.SelectedNode != null)
                    {
                        if (TVDyna.SelectedNode.Level == 2)
                        {
                            mSel = TVDyna.SelectedNode.Name;
                        }

                    }
                    mLstt.AddRange(m12);
                }
                if (mLstt.Count == 0)
                {
                    return;
                }
                if (mSel == "-") { mSel = mLstt[0]; }
                if (!mLstt.Contains(mSel)) { mLstt.Add(mSel); }

                // The returned subset ID goes to gCur.ItemSSID, while mSSSel keeps the typed name.
                String mItemSSID = SSs.xAddLstMembersToSubSet(DBConn, xSSName, mLstt, "Item");
                mSSSel =  xSSName;
                gCur.ItemID9 = mSel;
                gCur.ItemSSID = mItemSSID;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Processor save. Checked nine-character names are kept, six- and three-character names
        /// expand through the Processors lists, and a level-2 selection becomes current.
        /// </summary>
        private void SaveSSRPro(SqlConnection DBConn, string xSSName)
        {
            try {
                if (TC.SelectedTab != tabDynaTemp) { return; }
                List<string> mLstt = new List<string>();
                mSel = "-";
                List<string> m9 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 9).Select(n => n.Name).ToList();
                List<string> m6 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 6).Select(n => n.Name).ToList();
                List<string> m3 = TVDyna.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 3).Select(n => n.Name).ToList();
                mLstt.AddRange(m9);
                foreach (string mQ in m6)
                {
                    mLstt.AddRange(Processors.xGetList9(mQ).Select(p => p.xID).ToList());
                }
                foreach (string mQ in m3)
                {
                    foreach (string mQQ in Processors.xGetList6(mQ).Select(p => p.xID).ToList())
                    {
                        mLstt.AddRange(Processors.xGetList9(mQQ).Select(p => p.xID).ToList());
                    }
                }
                if (TVDyna.SelectedNode != null)
                {
                    if (TVDyna.SelectedNode.Level == 2)
                    {
                        mSel = TVDyna.SelectedNode.Name;
                    }
                }
                if (mLstt.Count == 0)
                {
                    return;
                }
                if (mSel == "-") { mSel = mLstt[0]; }
                if (!mLstt.Contains(mSel)) { mLstt.Add(mSel); }

                string mRProSSID = SSs.xAddLstMembersToSubSet(DBConn, xSSName, mLstt, "Processor");
                mSSSel =  xSSName;
                gCur.RProID = mSel;
                gCur.RProSSID = mRProSSID;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shared owner-draw handler for all three trees, which the Designer sets to OwnerDrawText.
        /// Drawing is left to BCFunctions.TVDrawNode, and any exception it throws is dropped.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {
            }
        }

        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Builds a temporary item subset, through SelectDynaItem, from every ID whose first
        /// character is "9", then closes the form in finally.
        /// </summary>
        private void btnDynaIDCAll_Click(object sender, EventArgs e)
        {
            try
            {
                mSel = "-";
                mSSSel = "Temp";
                SSTempSelect("9");
                return;
            }
            catch
            {
                return;
            }
            finally
            {
                this.Close();
            }
        }
    }
}
