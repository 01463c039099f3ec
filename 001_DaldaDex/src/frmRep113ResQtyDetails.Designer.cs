namespace DaldaDex
{
    partial class frmRep113ResQtyDetails
    {
        private System.ComponentModel.IContainer components = null;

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRep113ResQtyDetails));
            this.lblRptName = new System.Windows.Forms.Label();
            this.lblCapPhase = new System.Windows.Forms.Label();
            this.lblDateRange = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.cmbInc = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtCh = new System.Windows.Forms.RadioButton();
            this.rbtTime = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtStructure = new System.Windows.Forms.RadioButton();
            this.rbtRoad = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblItem1 = new System.Windows.Forms.Label();
            this.lblPhase = new System.Windows.Forms.Label();
            this.lblWF = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.lblRes = new System.Windows.Forms.Label();
            this.lblResCap = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.SPSH = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.menuStripRpt = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileRepDef = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileUpDateCurRepDef = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileMail = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResAnalysis = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.menuStripRpt.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblRptName
            // 
            this.lblRptName.BackColor = System.Drawing.Color.White;
            this.lblRptName.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRptName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRptName.Location = new System.Drawing.Point(16, 29);
            this.lblRptName.Name = "lblRptName";
            this.lblRptName.Size = new System.Drawing.Size(167, 25);
            this.lblRptName.TabIndex = 84;
            this.lblRptName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lblCapPhase
            // 
            this.lblCapPhase.AutoSize = true;
            this.lblCapPhase.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblCapPhase.Location = new System.Drawing.Point(192, 11);
            this.lblCapPhase.Name = "lblCapPhase";
            this.lblCapPhase.Size = new System.Drawing.Size(92, 16);
            this.lblCapPhase.TabIndex = 72;
            this.lblCapPhase.Text = "Phase (Single)";
            this.lblCapPhase.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblDateRange
            // 
            this.lblDateRange.BackColor = System.Drawing.Color.White;
            this.lblDateRange.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblDateRange.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDateRange.ForeColor = System.Drawing.Color.Black;
            this.lblDateRange.Location = new System.Drawing.Point(881, 29);
            this.lblDateRange.Name = "lblDateRange";
            this.lblDateRange.Size = new System.Drawing.Size(226, 22);
            this.lblDateRange.TabIndex = 89;
            this.lblDateRange.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblDateRange.Click += new System.EventHandler(this.lblDateRange_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(884, 14);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 16);
            this.label11.TabIndex = 88;
            this.label11.Text = "Date Range";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerate.Location = new System.Drawing.Point(881, 60);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(165, 25);
            this.btnGenerate.TabIndex = 86;
            this.btnGenerate.Text = "Gen. Report";
            this.btnGenerate.UseVisualStyleBackColor = true;
            this.btnGenerate.Click += new System.EventHandler(this.btnGenerate_Click);
            // 
            // cmbInc
            // 
            this.cmbInc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInc.FormattingEnabled = true;
            this.cmbInc.Location = new System.Drawing.Point(708, 62);
            this.cmbInc.Name = "cmbInc";
            this.cmbInc.Size = new System.Drawing.Size(167, 23);
            this.cmbInc.TabIndex = 85;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.lblRptName);
            this.panel1.Controls.Add(this.lblCapPhase);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblDateRange);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.lblItem1);
            this.panel1.Controls.Add(this.lblPhase);
            this.panel1.Controls.Add(this.btnGenerate);
            this.panel1.Controls.Add(this.lblWF);
            this.panel1.Controls.Add(this.cmbInc);
            this.panel1.Controls.Add(this.lblItem);
            this.panel1.Controls.Add(this.lblRes);
            this.panel1.Controls.Add(this.lblResCap);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1304, 98);
            this.panel1.TabIndex = 94;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtCh);
            this.groupBox2.Controls.Add(this.rbtTime);
            this.groupBox2.Location = new System.Drawing.Point(189, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(167, 33);
            this.groupBox2.TabIndex = 109;
            this.groupBox2.TabStop = false;
            // 
            // rbtCh
            // 
            this.rbtCh.AutoSize = true;
            this.rbtCh.Location = new System.Drawing.Point(15, 10);
            this.rbtCh.Name = "rbtCh";
            this.rbtCh.Size = new System.Drawing.Size(70, 17);
            this.rbtCh.TabIndex = 102;
            this.rbtCh.Text = "Chainage";
            this.rbtCh.UseVisualStyleBackColor = true;
            this.rbtCh.CheckedChanged += new System.EventHandler(this.rbtCh_CheckedChanged);
            // 
            // rbtTime
            // 
            this.rbtTime.AutoSize = true;
            this.rbtTime.Location = new System.Drawing.Point(97, 10);
            this.rbtTime.Name = "rbtTime";
            this.rbtTime.Size = new System.Drawing.Size(48, 17);
            this.rbtTime.TabIndex = 103;
            this.rbtTime.Text = "Time";
            this.rbtTime.UseVisualStyleBackColor = true;
            this.rbtTime.CheckedChanged += new System.EventHandler(this.rbtTime_CheckedChanged);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtStructure);
            this.groupBox1.Controls.Add(this.rbtRoad);
            this.groupBox1.Location = new System.Drawing.Point(362, 57);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(167, 33);
            this.groupBox1.TabIndex = 106;
            this.groupBox1.TabStop = false;
            // 
            // rbtStructure
            // 
            this.rbtStructure.AutoSize = true;
            this.rbtStructure.Location = new System.Drawing.Point(66, 11);
            this.rbtStructure.Name = "rbtStructure";
            this.rbtStructure.Size = new System.Drawing.Size(77, 17);
            this.rbtStructure.TabIndex = 104;
            this.rbtStructure.TabStop = true;
            this.rbtStructure.Text = "Non-Linear";
            this.rbtStructure.UseVisualStyleBackColor = true;
            this.rbtStructure.CheckedChanged += new System.EventHandler(this.RbtStructure_CheckedChanged);
            // 
            // rbtRoad
            // 
            this.rbtRoad.AutoSize = true;
            this.rbtRoad.Location = new System.Drawing.Point(6, 11);
            this.rbtRoad.Name = "rbtRoad";
            this.rbtRoad.Size = new System.Drawing.Size(54, 17);
            this.rbtRoad.TabIndex = 103;
            this.rbtRoad.TabStop = true;
            this.rbtRoad.Text = "Linear";
            this.rbtRoad.UseVisualStyleBackColor = true;
            this.rbtRoad.CheckedChanged += new System.EventHandler(this.rbtRoad_CheckedChanged);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(365, 11);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 16);
            this.label2.TabIndex = 73;
            this.label2.Text = "WorkFront";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(19, 11);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 16);
            this.label5.TabIndex = 74;
            this.label5.Text = "Name";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblItem1
            // 
            this.lblItem1.AutoSize = true;
            this.lblItem1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem1.Location = new System.Drawing.Point(538, 11);
            this.lblItem1.Name = "lblItem1";
            this.lblItem1.Size = new System.Drawing.Size(32, 16);
            this.lblItem1.TabIndex = 76;
            this.lblItem1.Text = "Item";
            this.lblItem1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblPhase
            // 
            this.lblPhase.BackColor = System.Drawing.Color.White;
            this.lblPhase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblPhase.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblPhase.ForeColor = System.Drawing.Color.Black;
            this.lblPhase.Location = new System.Drawing.Point(189, 29);
            this.lblPhase.Name = "lblPhase";
            this.lblPhase.Size = new System.Drawing.Size(167, 25);
            this.lblPhase.TabIndex = 77;
            this.lblPhase.Text = "Phase";
            this.lblPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblPhase.Click += new System.EventHandler(this.lblPhase_Click);
            // 
            // lblWF
            // 
            this.lblWF.BackColor = System.Drawing.Color.White;
            this.lblWF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWF.ForeColor = System.Drawing.Color.Black;
            this.lblWF.Location = new System.Drawing.Point(362, 29);
            this.lblWF.Name = "lblWF";
            this.lblWF.Size = new System.Drawing.Size(167, 25);
            this.lblWF.TabIndex = 78;
            this.lblWF.Text = "Work Front";
            this.lblWF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblWF.Click += new System.EventHandler(this.lblWF_Click);
            // 
            // lblItem
            // 
            this.lblItem.BackColor = System.Drawing.Color.White;
            this.lblItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem.ForeColor = System.Drawing.Color.Black;
            this.lblItem.Location = new System.Drawing.Point(535, 29);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(167, 25);
            this.lblItem.TabIndex = 79;
            this.lblItem.Text = "Item";
            this.lblItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItem.Click += new System.EventHandler(this.lblItem_Click);
            // 
            // lblRes
            // 
            this.lblRes.BackColor = System.Drawing.Color.White;
            this.lblRes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRes.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRes.Location = new System.Drawing.Point(708, 29);
            this.lblRes.Name = "lblRes";
            this.lblRes.Size = new System.Drawing.Size(167, 25);
            this.lblRes.TabIndex = 83;
            this.lblRes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRes.Click += new System.EventHandler(this.lblRes_Click);
            // 
            // lblResCap
            // 
            this.lblResCap.AutoSize = true;
            this.lblResCap.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblResCap.Location = new System.Drawing.Point(711, 11);
            this.lblResCap.Name = "lblResCap";
            this.lblResCap.Size = new System.Drawing.Size(110, 16);
            this.lblResCap.TabIndex = 82;
            this.lblResCap.Text = "Resource (Single)";
            this.lblResCap.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 24);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.panel1);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.SPSH);
            this.splitContainer1.Size = new System.Drawing.Size(1306, 578);
            this.splitContainer1.SplitterDistance = 100;
            this.splitContainer1.TabIndex = 97;
            // 
            // SPSH
            // 
            this.SPSH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSH.Location = new System.Drawing.Point(0, 0);
            this.SPSH.Name = "SPSH";
            this.SPSH.Size = new System.Drawing.Size(1304, 472);
            this.SPSH.TabIndex = 1;
            this.SPSH.Text = "spreadsheetControl1";
            this.SPSH.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSH_PopupMenuShowing);
            // 
            // menuStripRpt
            // 
            this.menuStripRpt.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.menuStripRpt.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStripRpt.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFile,
            this.mnuResAnalysis});
            this.menuStripRpt.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStripRpt.Location = new System.Drawing.Point(0, 0);
            this.menuStripRpt.Name = "menuStripRpt";
            this.menuStripRpt.ShowItemToolTips = true;
            this.menuStripRpt.Size = new System.Drawing.Size(1306, 24);
            this.menuStripRpt.TabIndex = 96;
            this.menuStripRpt.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileRepDef,
            this.mnuFileUpDateCurRepDef,
            this.mnuFileSave,
            this.toolStripSeparator2,
            this.mnuFileMail,
            this.toolStripSeparator1,
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(40, 20);
            this.mnuFile.Text = "File";
            this.mnuFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mnuFileRepDef
            // 
            this.mnuFileRepDef.Name = "mnuFileRepDef";
            this.mnuFileRepDef.Size = new System.Drawing.Size(186, 22);
            this.mnuFileRepDef.Text = "Define Report";
            this.mnuFileRepDef.Click += new System.EventHandler(this.mnuFileRepDef_Click);
            // 
            // mnuFileUpDateCurRepDef
            // 
            this.mnuFileUpDateCurRepDef.Name = "mnuFileUpDateCurRepDef";
            this.mnuFileUpDateCurRepDef.Size = new System.Drawing.Size(186, 22);
            this.mnuFileUpDateCurRepDef.Text = "UpDate Current Def";
            this.mnuFileUpDateCurRepDef.Click += new System.EventHandler(this.mnuFileUpDateCurRepDef_Click);
            // 
            // mnuFileSave
            // 
            this.mnuFileSave.Name = "mnuFileSave";
            this.mnuFileSave.Size = new System.Drawing.Size(186, 22);
            this.mnuFileSave.Text = "Save As New Def";
            this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(183, 6);
            // 
            // mnuFileMail
            // 
            this.mnuFileMail.Name = "mnuFileMail";
            this.mnuFileMail.Size = new System.Drawing.Size(186, 22);
            this.mnuFileMail.Text = "Mail";
            this.mnuFileMail.Click += new System.EventHandler(this.mnuFileMail_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(183, 6);
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.Size = new System.Drawing.Size(186, 22);
            this.mnuFileExit.Text = "Exit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuResAnalysis
            // 
            this.mnuResAnalysis.Name = "mnuResAnalysis";
            this.mnuResAnalysis.Size = new System.Drawing.Size(64, 20);
            this.mnuResAnalysis.Text = "Reports";
            this.mnuResAnalysis.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmRep113ResQtyDetails
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1306, 602);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStripRpt);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRep113ResQtyDetails";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Resource Analysis Report";
            this.Load += new System.EventHandler(this.frmRepGenResAna113_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.menuStripRpt.ResumeLayout(false);
            this.menuStripRpt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblRptName;
        private System.Windows.Forms.Label lblCapPhase;
        private System.Windows.Forms.Label lblDateRange;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.ComboBox cmbInc;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblItem1;
        private System.Windows.Forms.Label lblPhase;
        private System.Windows.Forms.Label lblWF;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.Label lblResCap;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.MenuStrip menuStripRpt;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileRepDef;
        private System.Windows.Forms.ToolStripMenuItem mnuFileUpDateCurRepDef;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuFileMail;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.ToolStripMenuItem mnuResAnalysis;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtStructure;
        private System.Windows.Forms.RadioButton rbtRoad;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtCh;
        private System.Windows.Forms.RadioButton rbtTime;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSH;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSave;
    }
}
