/*
 * A Windows Forms dialog that lets the user choose form definitions, either as a saved subset or
 * by checking items in a two-level tree. It reports the result through shared GVar state rather
 * than a return value. On load it resets GVar.PTM.Sel.Item, fills both trees, then restores the
 * selection passed to the constructor. The select actions write either a node's text or "SS:" plus
 * a subset name to GVar.PTM.Sel.Item, clear GVar.Misc.Cancel and close the form, so callers read
 * both globals once it closes.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    public class frmRepLstFormDefs : Form
    {
        #region " Windows Form Designer generated code "


        private IContainer components;
        private TabControl TC;
        private TabPage tabSS;
        private TreeView TVSSSel;
        private Button btnSelectAll;
        private Button btnCancel;
        private Button btnSSSelect;
        private TabPage tabDyna;
        private Button btnUnSelectAll;
        private Button btnSelect;
        private Button btnExit;
        private Button btnAll;
        private Button btnDynamic;
        private TreeView TV;
        private SplitContainer splitContainer1;
        private SplitContainer splitContainer2;
        private Button btnDynaTempSaveSS;

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            ComponentResourceManager resources = new ComponentResourceManager(typeof(frmRepLstFormDefs));
            TC = new TabControl();
            tabSS = new TabPage();
            splitContainer1 = new SplitContainer();
            btnCancel = new Button();
            btnSelectAll = new Button();
            btnSSSelect = new Button();
            TVSSSel = new TreeView();
            tabDyna = new TabPage();
            splitContainer2 = new SplitContainer();
            btnDynaTempSaveSS = new Button();
            btnUnSelectAll = new Button();
            btnDynamic = new Button();
            btnSelect = new Button();
            btnAll = new Button();
            btnExit = new Button();
            TV = new TreeView();
            TC.SuspendLayout();
            tabSS.SuspendLayout();
            ((ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            tabDyna.SuspendLayout();
            ((ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            SuspendLayout();
            // 
            // TC
            // 
            TC.Controls.Add(tabSS);
            TC.Controls.Add(tabDyna);
            TC.Dock = DockStyle.Fill;
            TC.Location = new Point(0, 0);
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.Size = new Size(597, 415);
            TC.TabIndex = 53;
            TC.SelectedIndexChanged += new EventHandler(TC_SelectedIndexChanged);
            // 
            // tabSS
            // 
            tabSS.BorderStyle = BorderStyle.FixedSingle;
            tabSS.Controls.Add(splitContainer1);
            tabSS.Location = new Point(4, 22);
            tabSS.Name = "tabSS";
            tabSS.Padding = new Padding(3);
            tabSS.Size = new Size(589, 389);
            tabSS.TabIndex = 1;
            tabSS.Text = "From SubSets";
            tabSS.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new Point(3, 3);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(btnCancel);
            splitContainer1.Panel1.Controls.Add(btnSelectAll);
            splitContainer1.Panel1.Controls.Add(btnSSSelect);
            splitContainer1.Panel2.Controls.Add(TVSSSel);
            splitContainer1.Size = new Size(581, 381);
            splitContainer1.TabIndex = 56;
            // 
            // btnCancel
            // 
            btnCancel.DialogResult = DialogResult.Cancel;
            btnCancel.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnCancel.Location = new Point(481, 15);
            btnCancel.Name = "btnCancel";
            btnCancel.Size = new Size(95, 25);
            btnCancel.TabIndex = 48;
            btnCancel.Text = "&Cancel";
            btnCancel.UseVisualStyleBackColor = true;
            btnCancel.Click += new EventHandler(btnCancel_Click);
            // 
            // btnSelectAll
            // 
            btnSelectAll.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSelectAll.Location = new Point(111, 15);
            btnSelectAll.Name = "btnSelectAll";
            btnSelectAll.Size = new Size(95, 25);
            btnSelectAll.TabIndex = 54;
            btnSelectAll.Text = "Select All";
            btnSelectAll.UseVisualStyleBackColor = true;
            btnSelectAll.Click += new EventHandler(btnSelectAll_Click);
            // 
            // btnSSSelect
            // 
            btnSSSelect.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSSSelect.Location = new Point(10, 15);
            btnSSSelect.Name = "btnSSSelect";
            btnSSSelect.Size = new Size(95, 25);
            btnSSSelect.TabIndex = 50;
            btnSSSelect.Text = "Select";
            btnSSSelect.UseVisualStyleBackColor = true;
            btnSSSelect.Click += new EventHandler(btnSSSelect_Click);
            // 
            // TVSSSel
            // 
            TVSSSel.Dock = DockStyle.Fill;
            TVSSSel.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVSSSel.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVSSSel.FullRowSelect = true;
            TVSSSel.HideSelection = false;
            TVSSSel.Location = new Point(0, 0);
            TVSSSel.Name = "TVSSSel";
            TVSSSel.Size = new Size(579, 325);
            TVSSSel.TabIndex = 55;
            TVSSSel.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            // 
            // tabDyna
            // 
            tabDyna.BorderStyle = BorderStyle.FixedSingle;
            tabDyna.Controls.Add(splitContainer2);
            tabDyna.Location = new Point(4, 22);
            tabDyna.Name = "tabDyna";
            tabDyna.Padding = new Padding(3);
            tabDyna.Size = new Size(589, 389);
            tabDyna.TabIndex = 0;
            tabDyna.Text = "Dynamic - Temp";
            tabDyna.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            splitContainer2.BorderStyle = BorderStyle.FixedSingle;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.FixedPanel = FixedPanel.Panel1;
            splitContainer2.IsSplitterFixed = true;
            splitContainer2.Location = new Point(3, 3);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            splitContainer2.Panel1.Controls.Add(btnDynaTempSaveSS);
            splitContainer2.Panel1.Controls.Add(btnUnSelectAll);
            splitContainer2.Panel1.Controls.Add(btnDynamic);
            splitContainer2.Panel1.Controls.Add(btnSelect);
            splitContainer2.Panel1.Controls.Add(btnAll);
            splitContainer2.Panel1.Controls.Add(btnExit);
            splitContainer2.Panel2.Controls.Add(TV);
            splitContainer2.Size = new Size(581, 381);
            splitContainer2.TabIndex = 61;
            // 
            // btnDynaTempSaveSS
            // 
            btnDynaTempSaveSS.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDynaTempSaveSS.Location = new Point(111, 15);
            btnDynaTempSaveSS.Name = "btnDynaTempSaveSS";
            btnDynaTempSaveSS.Size = new Size(95, 25);
            btnDynaTempSaveSS.TabIndex = 62;
            btnDynaTempSaveSS.Text = "Save SS";
            btnDynaTempSaveSS.UseVisualStyleBackColor = true;
            btnDynaTempSaveSS.Click += new EventHandler(btnDynaTempSaveSS_Click);
            // 
            // btnUnSelectAll
            // 
            btnUnSelectAll.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnUnSelectAll.Location = new Point(414, 15);
            btnUnSelectAll.Name = "btnUnSelectAll";
            btnUnSelectAll.Size = new Size(95, 25);
            btnUnSelectAll.TabIndex = 60;
            btnUnSelectAll.Text = "UnSelect All";
            btnUnSelectAll.UseVisualStyleBackColor = true;
            btnUnSelectAll.Click += new EventHandler(btnUnSelectAll_Click);
            // 
            // btnDynamic
            // 
            btnDynamic.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDynamic.Location = new Point(212, 15);
            btnDynamic.Name = "btnDynamic";
            btnDynamic.Size = new Size(95, 25);
            btnDynamic.TabIndex = 51;
            btnDynamic.Text = "SS : Temp";
            btnDynamic.UseVisualStyleBackColor = true;
            btnDynamic.Click += new EventHandler(btnDynamic_Click);
            // 
            // btnSelect
            // 
            btnSelect.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSelect.Location = new Point(10, 15);
            btnSelect.Name = "btnSelect";
            btnSelect.Size = new Size(95, 25);
            btnSelect.TabIndex = 55;
            btnSelect.Text = "Select";
            btnSelect.UseVisualStyleBackColor = true;
            btnSelect.Click += new EventHandler(btnSelect_Click);
            // 
            // btnAll
            // 
            btnAll.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnAll.Location = new Point(313, 15);
            btnAll.Name = "btnAll";
            btnAll.Size = new Size(95, 25);
            btnAll.TabIndex = 49;
            btnAll.Text = "All";
            btnAll.UseVisualStyleBackColor = true;
            btnAll.Click += new EventHandler(btnAll_Click);
            // 
            // btnExit
            // 
            btnExit.DialogResult = DialogResult.Cancel;
            btnExit.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnExit.Location = new Point(547, 15);
            btnExit.Name = "btnExit";
            btnExit.Size = new Size(29, 25);
            btnExit.TabIndex = 54;
            btnExit.Text = "X";
            btnExit.UseVisualStyleBackColor = true;
            btnExit.Click += new EventHandler(btnExit_Click);
            // 
            // TV
            // 
            TV.CheckBoxes = true;
            TV.Dock = DockStyle.Fill;
            TV.Location = new Point(0, 0);
            TV.Name = "TV";
            TV.Size = new Size(579, 325);
            TV.TabIndex = 45;
            TV.DrawNode += new DrawTreeNodeEventHandler(TV_DrawNode);
            // 
            // frmRepLstFormDefs
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(597, 415);
            Controls.Add(TC);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmRepLstFormDefs";
            StartPosition = FormStartPosition.CenterScreen;
            Text = "FormDef";
            Load += new EventHandler(frmRepLstFormDefs_Load);
            TC.ResumeLayout(false);
            tabSS.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            tabDyna.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion

        public frmRepLstFormDefs()
        {
            InitializeComponent();
        }

        /// <summary>
        /// The previous selection: either "SS:" followed by a subset id, or a form definition name.
        /// It stays empty when the parameterless constructor is used.
        /// </summary>
        string mCurSel = "";

        public frmRepLstFormDefs(string xCurSel)
        {
            // Cancel starts true, so closing by the X button, the Cancel button or the window
            // frame reads as cancelled; only the select actions clear it.
            GVar.Misc.Cancel = true;
            InitializeComponent();
            mCurSel = xCurSel;
        }

        private void frmRepLstFormDefs_Load(object sender, EventArgs e)
        {
            try
            {
                // "-9999" stands as the selected item until a select handler overwrites it.
                GVar.PTM.Sel.Item = "-9999";
                Pop();
                PopCur();
                Text = GVar.PTM.Prj.Caption + ":" + GVar.Version + ":" + GVar.PTM.Prj.Name;
            }
            catch
            {
            }
        }

        private void Pop()
        {
            try
            {
                SSs.xPopTV_SS_Members(TVSSSel, "RTForms", "0", false);
                RTFormDef36s.xPopTV1(TV);
            }
            catch
            {
            }
        }

        private void PopCur()
        {
            try
            {
                // For example, "SS:Temp" has its first three characters removed to give "Temp",
                // which chooses the dynamic tab instead of the subset tree.
                if (mCurSel.StartsWith("SS:"))
                {
                    string xSubSetID = mCurSel.Remove(0, 3);
                    if (xSubSetID == "Temp")
                    {
                        TC.SelectedTab = tabDyna;
                        // Each member id's first three characters are the key of its parent
                        // category node, so the category is expanded before the member's box is
                        // checked.
                        List<string> x = SSs.xGetLstSSMemberID_BySSID("Temp");
                        for (int i = 0; i < x.Count; i++)
                        {
                            if (!TV.Nodes[x[i].Substring(0, 3)].IsExpanded)
                            {
                                TV.Nodes[x[i].Substring(0, 3)].Expand();
                            }
                            TV.Nodes[x[i].Substring(0, 3)].Nodes[x[i]].Checked = true;
                        }
                    }
                    else
                    {
                        TC.SelectedTab = tabSS;
                        // The subset is looked up by node key. If no node has that key,
                        // SelectedNode becomes null, Expand throws, and the empty catch leaves the
                        // form with nothing preselected.
                        TVSSSel.SelectedNode = TVSSSel.Nodes[xSubSetID];
                        TVSSSel.SelectedNode.Expand();
                    }
                }
                else
                {
                    string x = RTFormDef36s.xGetIDFromName(mCurSel);
                    // "-9999" from the name lookup means no matching definition, so the default
                    // tab is kept.
                    if (x == "-9999")
                    {
                        return;
                    }
                    TC.SelectedTab = tabDyna;
                    TV.SelectedNode = TV.Nodes[x.Substring(0, 3)].Nodes[x];
                }
            }
            catch
            {
            }
        }

        private void btnSSSelect_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVSSSel.SelectedNode == null)
                {
                    return;
                }
                // A top-level node is a subset itself and is reported with the "SS:" prefix. A
                // child node is a single member and is reported by its text alone.
                if (TVSSSel.SelectedNode.Level == 0)
                {
                    GVar.PTM.Sel.Item = @"SS:" + TVSSSel.SelectedNode.Text;
                }
                else
                {
                    GVar.PTM.Sel.Item = TVSSSel.SelectedNode.Text;
                }
                GVar.Misc.Cancel = false;
                Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Selects every form definition as the Temp subset, by reusing the dynamic tab's All
        /// handler.
        /// </summary>
        private void btnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                btnAll_Click(sender, e);
            }
            catch
            {
            }
        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            try
            {
                GVar.Misc.Cancel = true;
                Close();
            }
            catch
            {
            }
        }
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
        /// <summary>
        /// Rebuilds the subset tree whenever its tab is shown, so a subset saved from the dynamic
        /// tab shows up there.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (TC.SelectedTab == tabSS)
                {
                    SSs.xPopTV_SS_Members(TVSSSel, "RTForms", "0", false);
                }
            }
            catch
            {
            }
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            try
            {
                // When nothing is highlighted or a category is highlighted, the first checked
                // member is used instead. Members are told apart from categories by six-character
                // names, and Descendants order decides which one comes first.
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0)
                {
                    List<string> x = TV.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 6).Select(n => n.Name).ToList();
                    if (x.Count > 0)
                    {
                        TV.SelectedNode = TV.Nodes[x[0].Substring(0, 3)].Nodes[x[0]];
                    }
                    else
                    {
                        // The early return leaves Cancel true and the dialog open.
                        MessageBox.Show("Please select FormDef from the list.", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }

                }
                GVar.PTM.Sel.Item = TV.SelectedNode.Text;
                GVar.Misc.Cancel = false;
                Close();
            }
            catch
            {
            }
        }

        private void btnDynamic_Click(object sender, EventArgs e)
        {
            try
            {
                // Checked members are gathered first, then every member of each checked category
                // is added. Distinct drops an id that was both checked itself and included through
                // its category.
                List<string> x = TV.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 6).Select(n => n.Name).ToList();
                List<string> xCat = TV.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 3).Select(n => n.Name).ToList();
                for (int i = 0; i < xCat.Count; i++)
                {
                    x.AddRange(RTFormDef36s.xGetList6(xCat[i]).Select(p => p.xId6).ToList());
                }
                x = x.Distinct().ToList();
                // "SS:Temp" is the form that PopCur recognises on the next open, where it
                // re-checks these members.
                GVar.PTM.Sel.Item = @"SS:" + "Temp";
                SSs.xAddTempSubSet(x, "RTForms");
                GVar.Misc.Cancel = false;
                Close();
            }
            catch
            {
            }
        }

        private void btnAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Takes every form definition, whatever is checked in the tree.
                List<string> x = RTFormDef36s.xGetList6().Select(p => p.xId6).ToList();
                GVar.PTM.Sel.Item = @"SS:" + "Temp";
                SSs.xAddTempSubSet(x, "RTForms");
                GVar.Misc.Cancel = false;
                Close();
            }
            catch
            {
            }
        }

        private void btnUnSelectAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Clears the checks on the nodes under each top-level node, then collapses the
                // tree. No selection is written and the dialog stays open.
                foreach (TreeNode tn in TV.Nodes)
                {
                    foreach (TreeNode tn2 in tn.Nodes)
                    {
                        tn2.Checked = false;
                    }
                }
                TV.CollapseAll();
            }
            catch
            {
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch
            {
            }
        }

        private void btnDynaTempSaveSS_Click(object sender, EventArgs e)
        {
            // The connection is created up front so the finally block can close it on every path,
            // including the early return after an empty name.
            SqlConnection oC = new(GVar.ConnString.CQPrj);
            try
            {
                frmKXInputBox xfrm = new();
                // The input box hands its result back through GVar.Misc.InputName, and the value
                // is read after the box is disposed.
                xfrm.ShowDialog();
                xfrm.Dispose();
                // An empty name ends the action before anything is gathered or saved.
                if (GVar.Misc.InputName == "")
                {
                    return;
                }
                string xSubSetName = GVar.Misc.InputName;

                // Gathers ids the same way as the SS : Temp button: checked members plus all
                // members of checked categories, with duplicates removed.
                List<string> x = TV.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 6).Select(n => n.Name).ToList();
                List<string> xCat = TV.Nodes.Descendants().Where(n => n.Checked && n.Name.ToString().Length == 3).Select(n => n.Name).ToList();
                for (int i = 0; i < xCat.Count; i++)
                {
                    x.AddRange(RTFormDef36s.xGetList6(xCat[i]).Select(p => p.xId6).ToList());
                }
                x = x.Distinct().ToList();
                // The connection is opened only once there is a name and a list to store.
                oC.Open();
                SSs.xAddLstMembersToSubSet(oC, xSubSetName, x, "RTForms");
                // Unlike the other select actions, this one neither clears Cancel nor closes the
                // form, so the user can go on to choose a selection.
                GVar.PTM.Sel.Item = @"SS:" + xSubSetName;
                return;
            }
            catch 
            {
                return;
            }
            finally
            {
                oC.Close();
            }
        }
    }
}
