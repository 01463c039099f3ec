namespace DaldaDex
{
    partial class frmPrjSelPTMSiteStaff
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private System.Windows.Forms.Label lblProjectDrive;
        private System.Windows.Forms.ComboBox CmbDrives;
        private vdControls.vdFramedControl VD;
        private System.Windows.Forms.Button btnRemoteExit;
        private System.Windows.Forms.DataGridViewTextBoxColumn Chainage;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabPrjName;
        private System.Windows.Forms.TreeView TVPrjName;
        private System.Windows.Forms.TabPage tabPhase;
        private System.Windows.Forms.TreeView TVPhase;
        private System.Windows.Forms.Button btnOK;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPrjSelPTMSiteStaff));
            btnRemoteExit = new System.Windows.Forms.Button();
            lblProjectDrive = new System.Windows.Forms.Label();
            CmbDrives = new System.Windows.Forms.ComboBox();
            VD = new vdControls.vdFramedControl();
            Chainage = new System.Windows.Forms.DataGridViewTextBoxColumn();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            btnOK = new System.Windows.Forms.Button();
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
            // btnRemoteExit
            // 
            btnRemoteExit.Location = new System.Drawing.Point(442, 8);
            btnRemoteExit.Name = "btnRemoteExit";
            btnRemoteExit.Size = new System.Drawing.Size(104, 24);
            btnRemoteExit.TabIndex = 10;
            btnRemoteExit.Text = "Exit";
            btnRemoteExit.UseVisualStyleBackColor = true;
            btnRemoteExit.Click += btnRemoteExit_Click;
            // 
            // lblProjectDrive
            // 
            lblProjectDrive.AutoSize = true;
            lblProjectDrive.BackColor = System.Drawing.Color.Transparent;
            lblProjectDrive.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblProjectDrive.Location = new System.Drawing.Point(10, 12);
            lblProjectDrive.Name = "lblProjectDrive";
            lblProjectDrive.Size = new System.Drawing.Size(74, 13);
            lblProjectDrive.TabIndex = 38;
            lblProjectDrive.Text = "Project Drive :";
            lblProjectDrive.TextAlign = System.Drawing.ContentAlignment.TopRight;
            // 
            // CmbDrives
            // 
            CmbDrives.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            CmbDrives.FormattingEnabled = true;
            CmbDrives.Location = new System.Drawing.Point(86, 8);
            CmbDrives.Name = "CmbDrives";
            CmbDrives.Size = new System.Drawing.Size(226, 21);
            CmbDrives.TabIndex = 34;
            CmbDrives.SelectedIndexChanged += CmbDrives_SelectedIndexChanged;
            // 
            // VD
            // 
            VD.AccessibleRole = System.Windows.Forms.AccessibleRole.Window;
            VD.DisplayPolarCoord = false;
            VD.HistoryLines = 0U;
            VD.Location = new System.Drawing.Point(136, 141);
            VD.Margin = new System.Windows.Forms.Padding(4);
            VD.Name = "VD";
            VD.PropertyGridWidth = 300U;
            VD.Size = new System.Drawing.Size(58, 87);
            VD.TabIndex = 45;
            // 
            // Chainage
            // 
            Chainage.HeaderText = "Chainage";
            Chainage.Name = "Chainage";
            Chainage.Width = 250;
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new System.Drawing.Point(0, 0);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(btnOK);
            splitContainer1.Panel1.Controls.Add(CmbDrives);
            splitContainer1.Panel1.Controls.Add(lblProjectDrive);
            splitContainer1.Panel1.Controls.Add(btnRemoteExit);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(TC);
            splitContainer1.Panel2.Controls.Add(VD);
            splitContainer1.Size = new System.Drawing.Size(556, 477);
            splitContainer1.SplitterDistance = 42;
            splitContainer1.TabIndex = 46;
            // 
            // btnOK
            // 
            btnOK.Enabled = false;
            btnOK.Location = new System.Drawing.Point(332, 8);
            btnOK.Name = "btnOK";
            btnOK.Size = new System.Drawing.Size(104, 24);
            btnOK.TabIndex = 39;
            btnOK.Text = "OK";
            btnOK.UseVisualStyleBackColor = true;
            btnOK.Click += btnOK_Click;
            // 
            // TC
            // 
            TC.Controls.Add(tabPrjName);
            TC.Controls.Add(tabPhase);
            TC.Dock = System.Windows.Forms.DockStyle.Fill;
            TC.Location = new System.Drawing.Point(0, 0);
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.Size = new System.Drawing.Size(554, 429);
            TC.TabIndex = 46;
            TC.SelectedIndexChanged += TC_SelectedIndexChanged;
            // 
            // tabPrjName
            // 
            tabPrjName.Controls.Add(TVPrjName);
            tabPrjName.Location = new System.Drawing.Point(4, 22);
            tabPrjName.Name = "tabPrjName";
            tabPrjName.Padding = new System.Windows.Forms.Padding(3);
            tabPrjName.Size = new System.Drawing.Size(546, 403);
            tabPrjName.TabIndex = 0;
            tabPrjName.Text = "Project";
            tabPrjName.UseVisualStyleBackColor = true;
            // 
            // TVPrjName
            // 
            TVPrjName.Dock = System.Windows.Forms.DockStyle.Fill;
            TVPrjName.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVPrjName.HideSelection = false;
            TVPrjName.Location = new System.Drawing.Point(3, 3);
            TVPrjName.Name = "TVPrjName";
            TVPrjName.Size = new System.Drawing.Size(540, 397);
            TVPrjName.TabIndex = 0;
            TVPrjName.DrawNode += TVPrjName_DrawNode;
            TVPrjName.AfterSelect += TVPrjName_AfterSelect;
            // 
            // tabPhase
            // 
            tabPhase.Controls.Add(TVPhase);
            tabPhase.Location = new System.Drawing.Point(4, 22);
            tabPhase.Name = "tabPhase";
            tabPhase.Padding = new System.Windows.Forms.Padding(3);
            tabPhase.Size = new System.Drawing.Size(546, 403);
            tabPhase.TabIndex = 1;
            tabPhase.Text = "Phase";
            tabPhase.UseVisualStyleBackColor = true;
            // 
            // TVPhase
            // 
            TVPhase.Dock = System.Windows.Forms.DockStyle.Fill;
            TVPhase.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVPhase.HideSelection = false;
            TVPhase.Location = new System.Drawing.Point(3, 3);
            TVPhase.Name = "TVPhase";
            TVPhase.Size = new System.Drawing.Size(540, 397);
            TVPhase.TabIndex = 1;
            TVPhase.DrawNode += TVPrjName_DrawNode;
            TVPhase.AfterSelect += TVPhase_AfterSelect;
            TVPhase.MouseDoubleClick += TVPhase_MouseDoubleClick;
            // 
            // frmPrjSelPTMSiteStaff
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            AutoSize = true;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(556, 477);
            Controls.Add(splitContainer1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPrjSelPTMSiteStaff";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "LogIn / Select Project";
            Load += frmProjectSelectPTM_Load;
            KeyDown += frmProjectSelect_KeyDown;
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
