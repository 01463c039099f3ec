namespace DaldaDex
{
    partial class frmRep132ResConDetails
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRep132ResConDetails));
            mnuResConDetails = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            mnuFileLoadDemoReports = new System.Windows.Forms.ToolStripMenuItem();
            toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileRepDef = new System.Windows.Forms.ToolStripMenuItem();
            mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileRT = new System.Windows.Forms.ToolStripMenuItem();
            mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            menuStripRpt = new System.Windows.Forms.MenuStrip();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            panel1 = new System.Windows.Forms.Panel();
            btnShow = new System.Windows.Forms.Button();
            lblRow = new System.Windows.Forms.Label();
            lblPhase = new System.Windows.Forms.Label();
            lblRes = new System.Windows.Forms.Label();
            lblResCap = new System.Windows.Forms.Label();
            lblRptName = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            lblDateRange = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            label11 = new System.Windows.Forms.Label();
            lblItem1 = new System.Windows.Forms.Label();
            btnGenerate = new System.Windows.Forms.Button();
            lblWF = new System.Windows.Forms.Label();
            lblItem = new System.Windows.Forms.Label();
            SPSH = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            menuStripRpt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            panel1.SuspendLayout();
            SuspendLayout();
            // 
            // mnuResConDetails
            // 
            mnuResConDetails.Name = "mnuResConDetails";
            mnuResConDetails.Size = new System.Drawing.Size(105, 20);
            mnuResConDetails.Text = "ResConDetails";
            mnuResConDetails.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // toolStripSeparator1
            // 
            toolStripSeparator1.Name = "toolStripSeparator1";
            toolStripSeparator1.Size = new System.Drawing.Size(242, 6);
            // 
            // mnuFileLoadDemoReports
            // 
            mnuFileLoadDemoReports.Name = "mnuFileLoadDemoReports";
            mnuFileLoadDemoReports.Size = new System.Drawing.Size(245, 22);
            mnuFileLoadDemoReports.Text = "Mail";
            mnuFileLoadDemoReports.Click += mnuFileLoadDemoReports_Click;
            // 
            // toolStripSeparator2
            // 
            toolStripSeparator2.Name = "toolStripSeparator2";
            toolStripSeparator2.Size = new System.Drawing.Size(242, 6);
            // 
            // toolStripMenuItem1
            // 
            toolStripMenuItem1.Name = "toolStripMenuItem1";
            toolStripMenuItem1.Size = new System.Drawing.Size(245, 22);
            toolStripMenuItem1.Text = "UpDate Current Def";
            toolStripMenuItem1.Click += toolStripMenuItem1_Click;
            // 
            // mnuFileRepDef
            // 
            mnuFileRepDef.Name = "mnuFileRepDef";
            mnuFileRepDef.Size = new System.Drawing.Size(245, 22);
            mnuFileRepDef.Text = "Define Report";
            mnuFileRepDef.Click += mnuFileRepDef_Click;
            // 
            // mnuFile
            // 
            mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuFileRepDef, toolStripMenuItem1, mnuFileSave, toolStripSeparator2, mnuFileLoadDemoReports, toolStripSeparator1, mnuFileRT, mnuFileExit });
            mnuFile.Name = "mnuFile";
            mnuFile.Size = new System.Drawing.Size(40, 20);
            mnuFile.Text = "File";
            mnuFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mnuFileSave
            // 
            mnuFileSave.Name = "mnuFileSave";
            mnuFileSave.Size = new System.Drawing.Size(245, 22);
            mnuFileSave.Text = "Save As New Def";
            mnuFileSave.Click += mnuFileSave_Click;
            // 
            // mnuFileRT
            // 
            mnuFileRT.Name = "mnuFileRT";
            mnuFileRT.Size = new System.Drawing.Size(245, 22);
            mnuFileRT.Text = "Load Resource Tracking Data";
            mnuFileRT.Click += mnuFileRT_Click;
            // 
            // mnuFileExit
            // 
            mnuFileExit.Name = "mnuFileExit";
            mnuFileExit.Size = new System.Drawing.Size(245, 22);
            mnuFileExit.Text = "Exit";
            mnuFileExit.Click += mnuFileExit_Click;
            // 
            // menuStripRpt
            // 
            menuStripRpt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            menuStripRpt.ImageScalingSize = new System.Drawing.Size(20, 20);
            menuStripRpt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { mnuFile, mnuResConDetails });
            menuStripRpt.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            menuStripRpt.Location = new System.Drawing.Point(0, 0);
            menuStripRpt.Name = "menuStripRpt";
            menuStripRpt.ShowItemToolTips = true;
            menuStripRpt.Size = new System.Drawing.Size(1311, 24);
            menuStripRpt.TabIndex = 98;
            menuStripRpt.Text = "menuStrip1";
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new System.Drawing.Point(0, 24);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(panel1);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(SPSH);
            splitContainer1.Size = new System.Drawing.Size(1311, 578);
            splitContainer1.SplitterDistance = 99;
            splitContainer1.TabIndex = 99;
            // 
            // panel1
            // 
            panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            panel1.Controls.Add(btnShow);
            panel1.Controls.Add(lblRow);
            panel1.Controls.Add(lblPhase);
            panel1.Controls.Add(lblRes);
            panel1.Controls.Add(lblResCap);
            panel1.Controls.Add(lblRptName);
            panel1.Controls.Add(label2);
            panel1.Controls.Add(lblDateRange);
            panel1.Controls.Add(label5);
            panel1.Controls.Add(label11);
            panel1.Controls.Add(lblItem1);
            panel1.Controls.Add(btnGenerate);
            panel1.Controls.Add(lblWF);
            panel1.Controls.Add(lblItem);
            panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            panel1.Location = new System.Drawing.Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new System.Drawing.Size(1309, 97);
            panel1.TabIndex = 94;
            // 
            // btnShow
            // 
            btnShow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnShow.Location = new System.Drawing.Point(988, 57);
            btnShow.Name = "btnShow";
            btnShow.Size = new System.Drawing.Size(201, 25);
            btnShow.TabIndex = 96;
            btnShow.Text = "Show ResCon Without Task";
            btnShow.UseVisualStyleBackColor = true;
            btnShow.Click += btnShow_Click;
            // 
            // lblRow
            // 
            lblRow.AutoSize = true;
            lblRow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRow.Location = new System.Drawing.Point(191, 12);
            lblRow.Name = "lblRow";
            lblRow.Size = new System.Drawing.Size(56, 16);
            lblRow.TabIndex = 94;
            lblRow.Text = "Phase : ";
            lblRow.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblPhase
            // 
            lblPhase.BackColor = System.Drawing.Color.White;
            lblPhase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblPhase.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblPhase.ForeColor = System.Drawing.Color.Black;
            lblPhase.Location = new System.Drawing.Point(189, 29);
            lblPhase.Name = "lblPhase";
            lblPhase.Size = new System.Drawing.Size(167, 25);
            lblPhase.TabIndex = 95;
            lblPhase.Text = "Phase";
            lblPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblPhase.Click += lblPhase_Click;
            // 
            // lblRes
            // 
            lblRes.BackColor = System.Drawing.Color.White;
            lblRes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblRes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRes.Location = new System.Drawing.Point(708, 29);
            lblRes.Name = "lblRes";
            lblRes.Size = new System.Drawing.Size(167, 25);
            lblRes.TabIndex = 93;
            lblRes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblRes.Click += lblRes_Click;
            // 
            // lblResCap
            // 
            lblResCap.AutoSize = true;
            lblResCap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblResCap.Location = new System.Drawing.Point(711, 11);
            lblResCap.Name = "lblResCap";
            lblResCap.Size = new System.Drawing.Size(110, 16);
            lblResCap.TabIndex = 92;
            lblResCap.Text = "Resource (Single)";
            lblResCap.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblRptName
            // 
            lblRptName.BackColor = System.Drawing.Color.White;
            lblRptName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblRptName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblRptName.Location = new System.Drawing.Point(16, 29);
            lblRptName.Name = "lblRptName";
            lblRptName.Size = new System.Drawing.Size(167, 25);
            lblRptName.TabIndex = 84;
            lblRptName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(365, 11);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(75, 16);
            label2.TabIndex = 73;
            label2.Text = "Workfront : ";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblDateRange
            // 
            lblDateRange.BackColor = System.Drawing.Color.White;
            lblDateRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDateRange.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblDateRange.ForeColor = System.Drawing.Color.Black;
            lblDateRange.Location = new System.Drawing.Point(881, 32);
            lblDateRange.Name = "lblDateRange";
            lblDateRange.Size = new System.Drawing.Size(226, 22);
            lblDateRange.TabIndex = 89;
            lblDateRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblDateRange.Click += lblDateRange_Click;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label5.Location = new System.Drawing.Point(19, 11);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(41, 16);
            label5.TabIndex = 74;
            label5.Text = "Name";
            label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label11.Location = new System.Drawing.Point(884, 14);
            label11.Name = "label11";
            label11.Size = new System.Drawing.Size(75, 16);
            label11.TabIndex = 88;
            label11.Text = "Date Range";
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // lblItem1
            // 
            lblItem1.AutoSize = true;
            lblItem1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblItem1.Location = new System.Drawing.Point(538, 11);
            lblItem1.Name = "lblItem1";
            lblItem1.Size = new System.Drawing.Size(44, 16);
            lblItem1.TabIndex = 76;
            lblItem1.Text = "Item : ";
            lblItem1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnGenerate
            // 
            btnGenerate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnGenerate.Location = new System.Drawing.Point(535, 67);
            btnGenerate.Name = "btnGenerate";
            btnGenerate.Size = new System.Drawing.Size(167, 25);
            btnGenerate.TabIndex = 86;
            btnGenerate.Text = "Gen. Report";
            btnGenerate.UseVisualStyleBackColor = true;
            btnGenerate.Click += btnGenerate_Click;
            // 
            // lblWF
            // 
            lblWF.BackColor = System.Drawing.Color.White;
            lblWF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblWF.ForeColor = System.Drawing.Color.Black;
            lblWF.Location = new System.Drawing.Point(362, 29);
            lblWF.Name = "lblWF";
            lblWF.Size = new System.Drawing.Size(167, 25);
            lblWF.TabIndex = 78;
            lblWF.Text = "Work Front";
            lblWF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblWF.Click += lblWF_Click;
            // 
            // lblItem
            // 
            lblItem.BackColor = System.Drawing.Color.White;
            lblItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblItem.ForeColor = System.Drawing.Color.Black;
            lblItem.Location = new System.Drawing.Point(535, 29);
            lblItem.Name = "lblItem";
            lblItem.Size = new System.Drawing.Size(167, 25);
            lblItem.TabIndex = 79;
            lblItem.Text = "Item";
            lblItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            lblItem.Click += lblItem_Click;
            // 
            // SPSH
            // 
            SPSH.Dock = System.Windows.Forms.DockStyle.Fill;
            SPSH.Location = new System.Drawing.Point(0, 0);
            SPSH.Name = "SPSH";
            SPSH.Size = new System.Drawing.Size(1309, 473);
            SPSH.TabIndex = 1;
            SPSH.Text = "spreadsheetControl1";
            SPSH.PopupMenuShowing += SPSH_PopupMenuShowing;
            // 
            // frmRep132ResConDetails
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1311, 602);
            Controls.Add(splitContainer1);
            Controls.Add(menuStripRpt);
            Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmRep132ResConDetails";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "Resource Consumption Details";
            Load += frmRep132ResConDetails_Load;
            menuStripRpt.ResumeLayout(false);
            menuStripRpt.PerformLayout();
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
        private System.Windows.Forms.ToolStripMenuItem mnuResConDetails;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileLoadDemoReports;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileRepDef;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.MenuStrip menuStripRpt;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label lblRptName;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblDateRange;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblItem1;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.Label lblWF;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.Label lblResCap;
        private System.Windows.Forms.Label lblRow;
        private System.Windows.Forms.Label lblPhase;
        private System.Windows.Forms.Button btnShow;
        private System.Windows.Forms.ToolStripMenuItem mnuFileRT;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSH;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSave;
    }
}
