using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    partial class frmListTVTab
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Button btnSSsingleAndCurSS;
        private TabControl TC;
        private TabPage tabDynaTemp;
        private TreeView TVDyna;
        private TabPage tabSS;
        private TreeView TVSS;
        private Button btnSSExit1;
        private Button btnDynaSelect;
        private Button btnDynaUnSelectAll;
        private Button btnDynaSelectAll;
        private Button btnDynaNonLinAll;
        private Button btnDynaLinAll;
        private Button btnSSSingle;
        private CheckBox ChkDynaIncludeMinor;
        private SplitContainer splitContainer2;
        private SplitContainer splitContainer1;
        private TabPage tabSingle;
        private SplitContainer splitContainer3;
        private Button btnSelSingle;
        private Button btnSelSingleExit;
        private TreeView TVSelSingle;
        private Button btnDynaNewSS;
        private Button btnDynaIDCAll;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmListTVTab));
            btnSSsingleAndCurSS = new Button();
            TC = new TabControl();
            tabDynaTemp = new TabPage();
            splitContainer1 = new SplitContainer();
            btnDynaIDCAll = new Button();
            btnDynaNewSS = new Button();
            btnDynaLinAll = new Button();
            ChkDynaIncludeMinor = new CheckBox();
            btnDynaSelect = new Button();
            btnDynaSelectAll = new Button();
            btnDynaNonLinAll = new Button();
            btnDynaUnSelectAll = new Button();
            TVDyna = new TreeView();
            tabSS = new TabPage();
            splitContainer2 = new SplitContainer();
            btnSSExit1 = new Button();
            btnSSSingle = new Button();
            TVSS = new TreeView();
            tabSingle = new TabPage();
            splitContainer3 = new SplitContainer();
            btnSelSingle = new Button();
            btnSelSingleExit = new Button();
            TVSelSingle = new TreeView();
            TC.SuspendLayout();
            tabDynaTemp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            tabSS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            tabSingle.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            SuspendLayout();
            // 
            // btnSSsingleAndCurSS
            // 
            btnSSsingleAndCurSS.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSSsingleAndCurSS.Location = new Point(153, 9);
            btnSSsingleAndCurSS.Name = "btnSSsingleAndCurSS";
            btnSSsingleAndCurSS.Size = new Size(140, 25);
            btnSSsingleAndCurSS.TabIndex = 30;
            btnSSsingleAndCurSS.Text = "Select SS && Single ";
            btnSSsingleAndCurSS.UseVisualStyleBackColor = true;
            btnSSsingleAndCurSS.Click += btnSSsingleAndCurSS_Click;
            // 
            // TC
            // 
            TC.Controls.Add(tabDynaTemp);
            TC.Controls.Add(tabSS);
            TC.Controls.Add(tabSingle);
            TC.Dock = DockStyle.Fill;
            TC.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TC.Location = new Point(0, 0);
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.Size = new Size(607, 576);
            TC.TabIndex = 35;
            TC.SelectedIndexChanged += TC_SelectedIndexChanged;
            // 
            // tabDynaTemp
            // 
            tabDynaTemp.BorderStyle = BorderStyle.FixedSingle;
            tabDynaTemp.Controls.Add(splitContainer1);
            tabDynaTemp.Location = new Point(4, 25);
            tabDynaTemp.Name = "tabDynaTemp";
            tabDynaTemp.Padding = new Padding(3);
            tabDynaTemp.Size = new Size(599, 547);
            tabDynaTemp.TabIndex = 0;
            tabDynaTemp.Text = "Dynamic";
            tabDynaTemp.UseVisualStyleBackColor = true;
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
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(btnDynaIDCAll);
            splitContainer1.Panel1.Controls.Add(btnDynaNewSS);
            splitContainer1.Panel1.Controls.Add(btnDynaLinAll);
            splitContainer1.Panel1.Controls.Add(ChkDynaIncludeMinor);
            splitContainer1.Panel1.Controls.Add(btnDynaSelect);
            splitContainer1.Panel1.Controls.Add(btnDynaSelectAll);
            splitContainer1.Panel1.Controls.Add(btnDynaNonLinAll);
            splitContainer1.Panel1.Controls.Add(btnDynaUnSelectAll);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(TVDyna);
            splitContainer1.Size = new Size(591, 539);
            splitContainer1.SplitterDistance = 75;
            splitContainer1.TabIndex = 47;
            // 
            // btnDynaIDCAll
            // 
            btnDynaIDCAll.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDynaIDCAll.Location = new Point(443, 10);
            btnDynaIDCAll.Name = "btnDynaIDCAll";
            btnDynaIDCAll.Size = new Size(140, 25);
            btnDynaIDCAll.TabIndex = 63;
            btnDynaIDCAll.Text = "IDC All";
            btnDynaIDCAll.UseVisualStyleBackColor = true;
            btnDynaIDCAll.Visible = false;
            btnDynaIDCAll.Click += btnDynaIDCAll_Click;
            // 
            // btnDynaNewSS
            // 
            btnDynaNewSS.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDynaNewSS.Location = new Point(7, 38);
            btnDynaNewSS.Name = "btnDynaNewSS";
            btnDynaNewSS.Size = new Size(140, 25);
            btnDynaNewSS.TabIndex = 62;
            btnDynaNewSS.Text = "New : SS";
            btnDynaNewSS.UseVisualStyleBackColor = true;
            btnDynaNewSS.Click += btnDynaNewSS_Click;
            // 
            // btnDynaLinAll
            // 
            btnDynaLinAll.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDynaLinAll.Location = new Point(297, 9);
            btnDynaLinAll.Name = "btnDynaLinAll";
            btnDynaLinAll.Size = new Size(140, 25);
            btnDynaLinAll.TabIndex = 44;
            btnDynaLinAll.Text = "Linear All";
            btnDynaLinAll.UseVisualStyleBackColor = true;
            btnDynaLinAll.Visible = false;
            btnDynaLinAll.Click += btnDynaLinAll_Click;
            // 
            // ChkDynaIncludeMinor
            // 
            ChkDynaIncludeMinor.AutoSize = true;
            ChkDynaIncludeMinor.Location = new Point(444, 41);
            ChkDynaIncludeMinor.Name = "ChkDynaIncludeMinor";
            ChkDynaIncludeMinor.Size = new Size(104, 20);
            ChkDynaIncludeMinor.TabIndex = 46;
            ChkDynaIncludeMinor.Text = "Include Minor";
            ChkDynaIncludeMinor.UseVisualStyleBackColor = true;
            ChkDynaIncludeMinor.Visible = false;
            ChkDynaIncludeMinor.CheckedChanged += ChkDynaIncludeMinor_CheckedChanged;
            // 
            // btnDynaSelect
            // 
            btnDynaSelect.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDynaSelect.Location = new Point(7, 9);
            btnDynaSelect.Name = "btnDynaSelect";
            btnDynaSelect.Size = new Size(140, 25);
            btnDynaSelect.TabIndex = 41;
            btnDynaSelect.Text = "Temp : SS";
            btnDynaSelect.UseVisualStyleBackColor = true;
            btnDynaSelect.Click += btnDynaSelect_Click;
            // 
            // btnDynaSelectAll
            // 
            btnDynaSelectAll.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDynaSelectAll.Location = new Point(152, 9);
            btnDynaSelectAll.Name = "btnDynaSelectAll";
            btnDynaSelectAll.Size = new Size(140, 25);
            btnDynaSelectAll.TabIndex = 43;
            btnDynaSelectAll.Text = "Select All";
            btnDynaSelectAll.UseVisualStyleBackColor = true;
            btnDynaSelectAll.Click += btnDynaSelectAll_Click;
            // 
            // btnDynaNonLinAll
            // 
            btnDynaNonLinAll.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDynaNonLinAll.Location = new Point(297, 38);
            btnDynaNonLinAll.Name = "btnDynaNonLinAll";
            btnDynaNonLinAll.Size = new Size(140, 25);
            btnDynaNonLinAll.TabIndex = 45;
            btnDynaNonLinAll.Text = "Non-Lin All";
            btnDynaNonLinAll.UseVisualStyleBackColor = true;
            btnDynaNonLinAll.Visible = false;
            btnDynaNonLinAll.Click += btnDynaNonLinAll_Click;
            // 
            // btnDynaUnSelectAll
            // 
            btnDynaUnSelectAll.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnDynaUnSelectAll.Location = new Point(152, 38);
            btnDynaUnSelectAll.Name = "btnDynaUnSelectAll";
            btnDynaUnSelectAll.Size = new Size(140, 25);
            btnDynaUnSelectAll.TabIndex = 42;
            btnDynaUnSelectAll.Text = "UnSelect All";
            btnDynaUnSelectAll.UseVisualStyleBackColor = true;
            btnDynaUnSelectAll.Click += btnDynaUnSelectAll_Click;
            // 
            // TVDyna
            // 
            TVDyna.CheckBoxes = true;
            TVDyna.Dock = DockStyle.Fill;
            TVDyna.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVDyna.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVDyna.FullRowSelect = true;
            TVDyna.HideSelection = false;
            TVDyna.Location = new Point(0, 0);
            TVDyna.Name = "TVDyna";
            TVDyna.Size = new Size(589, 458);
            TVDyna.TabIndex = 35;
            TVDyna.DrawNode += TV_DrawNode;
            TVDyna.AfterSelect += TVDyna_AfterSelect;
            // 
            // tabSS
            // 
            tabSS.BorderStyle = BorderStyle.FixedSingle;
            tabSS.Controls.Add(splitContainer2);
            tabSS.Location = new Point(4, 25);
            tabSS.Name = "tabSS";
            tabSS.Padding = new Padding(3);
            tabSS.Size = new Size(599, 522);
            tabSS.TabIndex = 1;
            tabSS.Text = "From Sub Set";
            tabSS.UseVisualStyleBackColor = true;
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
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(btnSSsingleAndCurSS);
            splitContainer2.Panel1.Controls.Add(btnSSExit1);
            splitContainer2.Panel1.Controls.Add(btnSSSingle);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(TVSS);
            splitContainer2.Size = new Size(591, 514);
            splitContainer2.SplitterDistance = 75;
            splitContainer2.TabIndex = 42;
            // 
            // btnSSExit1
            // 
            btnSSExit1.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSSExit1.Location = new Point(299, 9);
            btnSSExit1.Name = "btnSSExit1";
            btnSSExit1.Size = new Size(140, 25);
            btnSSExit1.TabIndex = 40;
            btnSSExit1.Text = "Exit";
            btnSSExit1.UseVisualStyleBackColor = true;
            btnSSExit1.Click += btnSSExit_Click;
            // 
            // btnSSSingle
            // 
            btnSSSingle.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSSSingle.Location = new Point(7, 9);
            btnSSSingle.Name = "btnSSSingle";
            btnSSSingle.Size = new Size(140, 25);
            btnSSSingle.TabIndex = 41;
            btnSSSingle.Text = "Select Single ";
            btnSSSingle.UseVisualStyleBackColor = true;
            btnSSSingle.Click += btnSSSingle_Click;
            // 
            // TVSS
            // 
            TVSS.Dock = DockStyle.Fill;
            TVSS.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVSS.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVSS.FullRowSelect = true;
            TVSS.HideSelection = false;
            TVSS.Location = new Point(0, 0);
            TVSS.Name = "TVSS";
            TVSS.Size = new Size(589, 433);
            TVSS.TabIndex = 37;
            TVSS.DrawNode += TV_DrawNode;
            TVSS.AfterSelect += TVSS_AfterSelect;
            // 
            // tabSingle
            // 
            tabSingle.BorderStyle = BorderStyle.FixedSingle;
            tabSingle.Controls.Add(splitContainer3);
            tabSingle.Location = new Point(4, 25);
            tabSingle.Name = "tabSingle";
            tabSingle.Padding = new Padding(3);
            tabSingle.Size = new Size(599, 522);
            tabSingle.TabIndex = 2;
            tabSingle.Text = "Select Single";
            tabSingle.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            splitContainer3.BorderStyle = BorderStyle.FixedSingle;
            splitContainer3.Dock = DockStyle.Fill;
            splitContainer3.FixedPanel = FixedPanel.Panel1;
            splitContainer3.IsSplitterFixed = true;
            splitContainer3.Location = new Point(3, 3);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Orientation = Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(btnSelSingle);
            splitContainer3.Panel1.Controls.Add(btnSelSingleExit);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(TVSelSingle);
            splitContainer3.Size = new Size(591, 514);
            splitContainer3.SplitterDistance = 75;
            splitContainer3.TabIndex = 0;
            // 
            // btnSelSingle
            // 
            btnSelSingle.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSelSingle.Location = new Point(7, 9);
            btnSelSingle.Name = "btnSelSingle";
            btnSelSingle.Size = new Size(140, 25);
            btnSelSingle.TabIndex = 49;
            btnSelSingle.Text = "Select";
            btnSelSingle.UseVisualStyleBackColor = true;
            btnSelSingle.Click += btnSelSingle_Click;
            // 
            // btnSelSingleExit
            // 
            btnSelSingleExit.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            btnSelSingleExit.Location = new Point(153, 9);
            btnSelSingleExit.Name = "btnSelSingleExit";
            btnSelSingleExit.Size = new Size(140, 25);
            btnSelSingleExit.TabIndex = 48;
            btnSelSingleExit.Text = "Exit";
            btnSelSingleExit.UseVisualStyleBackColor = true;
            btnSelSingleExit.Click += btnSelSingleExit_Click;
            // 
            // TVSelSingle
            // 
            TVSelSingle.Dock = DockStyle.Fill;
            TVSelSingle.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVSelSingle.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVSelSingle.FullRowSelect = true;
            TVSelSingle.HideSelection = false;
            TVSelSingle.Location = new Point(0, 0);
            TVSelSingle.Name = "TVSelSingle";
            TVSelSingle.Size = new Size(589, 433);
            TVSelSingle.TabIndex = 36;
            TVSelSingle.DrawNode += TV_DrawNode;
            // 
            // frmListTVTab
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(607, 576);
            Controls.Add(TC);
            Icon = (Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmListTVTab";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "Select";
            Load += frmListTVTab_Load;
            TC.ResumeLayout(false);
            tabDynaTemp.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            tabSS.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            tabSingle.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer3).EndInit();
            splitContainer3.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
