namespace DaldaDex
{
    partial class frmPrjSelPTMPlanner
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblProjectDrive;
        private System.Windows.Forms.ComboBox CmbDrives;
        private vdControls.vdFramedControl VD;
        private System.Windows.Forms.Button btnRemoteExit;
        private System.Windows.Forms.Button btnOK;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabPrjName;
        private System.Windows.Forms.TreeView TVPrjName;
        private System.Windows.Forms.TabPage tabPhase;
        private System.Windows.Forms.TreeView TVPhase;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            lblProjectDrive = new System.Windows.Forms.Label();
            CmbDrives = new System.Windows.Forms.ComboBox();
            VD = new vdControls.vdFramedControl();
            btnRemoteExit = new System.Windows.Forms.Button();
            btnOK = new System.Windows.Forms.Button();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            TC = new System.Windows.Forms.TabControl();
            tabPrjName = new System.Windows.Forms.TabPage();
            TVPrjName = new System.Windows.Forms.TreeView();
            tabPhase = new System.Windows.Forms.TabPage();
            TVPhase = new System.Windows.Forms.TreeView();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            TC.SuspendLayout();
            tabPrjName.SuspendLayout();
            tabPhase.SuspendLayout();
            SuspendLayout();
            // 
            // lblProjectDrive
            // 
            lblProjectDrive.AutoSize = true;
            lblProjectDrive.Location = new System.Drawing.Point(10, 12);
            lblProjectDrive.Name = "lblProjectDrive";
            lblProjectDrive.Size = new System.Drawing.Size(74, 13);
            lblProjectDrive.Text = "Project Drive :";
            // 
            // CmbDrives
            // 
            CmbDrives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CmbDrives.Location = new System.Drawing.Point(86, 8);
            CmbDrives.Name = "CmbDrives";
            CmbDrives.Size = new System.Drawing.Size(226, 21);
            CmbDrives.TabIndex = 1;
            CmbDrives.SelectedIndexChanged += CmbDrives_SelectedIndexChanged;
            // 
            // VD
            // 
            VD.Location = new System.Drawing.Point(136, 141);
            VD.Name = "VD";
            VD.Size = new System.Drawing.Size(58, 87);
            VD.Visible = false;
            // 
            // btnOK
            // 
            btnOK.Enabled = false;
            btnOK.Location = new System.Drawing.Point(332, 8);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(104, 24);
            btnOK.TabIndex = 2;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // btnRemoteExit
            // 
            btnRemoteExit.Location = new System.Drawing.Point(442, 8);
            btnRemoteExit.Name = "btnRemoteExit";
            btnRemoteExit.Size = new System.Drawing.Size(104, 24);
            btnRemoteExit.TabIndex = 3;
            btnRemoteExit.Text = "Exit";
            btnRemoteExit.UseVisualStyleBackColor = true;
            btnRemoteExit.Click += btnRemoteExit_Click;
            // 
            // splitContainer1
            // 
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            splitContainer1.Panel1.Controls.Add(btnOK);
            splitContainer1.Panel1.Controls.Add(CmbDrives);
            splitContainer1.Panel1.Controls.Add(lblProjectDrive);
            splitContainer1.Panel1.Controls.Add(btnRemoteExit);
            splitContainer1.Panel2.Controls.Add(TC);
            splitContainer1.Panel2.Controls.Add(VD);
            splitContainer1.Size = new System.Drawing.Size(556, 477);
            splitContainer1.SplitterDistance = 42;
            // 
            // TC
            // 
            TC.Controls.Add(tabPrjName);
            TC.Controls.Add(tabPhase);
            TC.Dock = System.Windows.Forms.DockStyle.Fill;
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.TabIndex = 4;
            TC.SelectedIndexChanged += TC_SelectedIndexChanged;
            // 
            // tabPrjName
            // 
            tabPrjName.Controls.Add(TVPrjName);
            tabPrjName.Name = "tabPrjName";
            tabPrjName.Padding = new System.Windows.Forms.Padding(3);
            tabPrjName.Text = "Project";
            tabPrjName.UseVisualStyleBackColor = true;
            // 
            // TVPrjName
            // 
            TVPrjName.Dock = System.Windows.Forms.DockStyle.Fill;
            TVPrjName.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVPrjName.HideSelection = false;
            TVPrjName.Name = "TVPrjName";
            TVPrjName.DrawNode += TVPrjName_DrawNode;
            TVPrjName.AfterSelect += TVPrjName_AfterSelect;
            // 
            // tabPhase
            // 
            tabPhase.Controls.Add(TVPhase);
            tabPhase.Name = "tabPhase";
            tabPhase.Padding = new System.Windows.Forms.Padding(3);
            tabPhase.Text = "Phase";
            tabPhase.UseVisualStyleBackColor = true;
            // 
            // TVPhase
            // 
            TVPhase.Dock = System.Windows.Forms.DockStyle.Fill;
            TVPhase.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVPhase.HideSelection = false;
            TVPhase.Name = "TVPhase";
            TVPhase.DrawNode += TVPrjName_DrawNode;
            TVPhase.MouseDoubleClick += TVPhase_MouseDoubleClick;
            // 
            // frmPrjSelPTMPlanner
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(556, 477);
            Controls.Add(splitContainer1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPrjSelPTMPlanner";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "LogIn / Select Project";
            Load += frmPrjSelPTMPlanner_Load;
            KeyDown += frmPrjSelPTMPlanner_KeyDown;
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            TC.ResumeLayout(false);
            tabPrjName.ResumeLayout(false);
            tabPhase.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
