namespace DaldaDex
{
    partial class frmPTMRep_102_Design_Quanttity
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTMRep_102_Design_Quanttity));
            this.mnuFileLoadDemoReports = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.chkClubWFs = new System.Windows.Forms.CheckBox();
            this.mnuFileSaveChart = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileChartSetup = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileUpDateCurRepDef = new System.Windows.Forms.ToolStripMenuItem();
            this.lblRptName = new System.Windows.Forms.Label();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileRepDef = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.mnuReports = new System.Windows.Forms.ToolStripMenuItem();
            this.lblItem1 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtStructure = new System.Windows.Forms.RadioButton();
            this.rbtRoad = new System.Windows.Forms.RadioButton();
            this.cmdGenerate = new System.Windows.Forms.Button();
            this.lblWF = new System.Windows.Forms.Label();
            this.cmbInc = new System.Windows.Forms.ComboBox();
            this.lblItem = new System.Windows.Forms.Label();
            this.SPSH = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.menuStripRpt = new System.Windows.Forms.MenuStrip();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.menuStripRpt.SuspendLayout();
            this.SuspendLayout();
            // 
            // mnuFileLoadDemoReports
            // 
            this.mnuFileLoadDemoReports.Name = "mnuFileLoadDemoReports";
            this.mnuFileLoadDemoReports.Size = new System.Drawing.Size(186, 22);
            this.mnuFileLoadDemoReports.Text = "Mail";
            this.mnuFileLoadDemoReports.Click += new System.EventHandler(this.mnuFileLoadDemoReports_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(183, 6);
            // 
            // chkClubWFs
            // 
            this.chkClubWFs.AutoSize = true;
            this.chkClubWFs.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkClubWFs.Location = new System.Drawing.Point(189, 34);
            this.chkClubWFs.Name = "chkClubWFs";
            this.chkClubWFs.Size = new System.Drawing.Size(124, 20);
            this.chkClubWFs.TabIndex = 99;
            this.chkClubWFs.Text = "Club WorkFronts";
            this.chkClubWFs.UseVisualStyleBackColor = true;
            // 
            // mnuFileSaveChart
            // 
            this.mnuFileSaveChart.Name = "mnuFileSaveChart";
            this.mnuFileSaveChart.Size = new System.Drawing.Size(186, 22);
            this.mnuFileSaveChart.Text = "Save Chart";
            this.mnuFileSaveChart.Click += new System.EventHandler(this.mnuFileSaveChart_Click);
            // 
            // mnuFileChartSetup
            // 
            this.mnuFileChartSetup.Name = "mnuFileChartSetup";
            this.mnuFileChartSetup.Size = new System.Drawing.Size(186, 22);
            this.mnuFileChartSetup.Text = "Chart Setup";
            this.mnuFileChartSetup.Click += new System.EventHandler(this.mnuFileChartSetup_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(183, 6);
            // 
            // mnuFileUpDateCurRepDef
            // 
            this.mnuFileUpDateCurRepDef.Name = "mnuFileUpDateCurRepDef";
            this.mnuFileUpDateCurRepDef.Size = new System.Drawing.Size(186, 22);
            this.mnuFileUpDateCurRepDef.Text = "UpDate Current Def";
            this.mnuFileUpDateCurRepDef.Click += new System.EventHandler(this.mnuFileUpDateCurRepDef_Click);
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
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileRepDef,
            this.mnuFileUpDateCurRepDef,
            this.mnuFileSave,
            this.toolStripSeparator2,
            this.mnuFileChartSetup,
            this.mnuFileSaveChart,
            this.toolStripSeparator3,
            this.mnuFileLoadDemoReports,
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
            // mnuFileSave
            // 
            this.mnuFileSave.Name = "mnuFileSave";
            this.mnuFileSave.Size = new System.Drawing.Size(186, 22);
            this.mnuFileSave.Text = "Save As New Def";
            this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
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
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(364, 12);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(75, 16);
            this.label2.TabIndex = 73;
            this.label2.Text = "Workfront : ";
            this.label2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(19, 12);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(41, 16);
            this.label5.TabIndex = 74;
            this.label5.Text = "Name";
            this.label5.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // mnuReports
            // 
            this.mnuReports.Name = "mnuReports";
            this.mnuReports.Size = new System.Drawing.Size(64, 20);
            this.mnuReports.Text = "Reports";
            this.mnuReports.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblItem1
            // 
            this.lblItem1.AutoSize = true;
            this.lblItem1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem1.Location = new System.Drawing.Point(537, 12);
            this.lblItem1.Name = "lblItem1";
            this.lblItem1.Size = new System.Drawing.Size(44, 16);
            this.lblItem1.TabIndex = 76;
            this.lblItem1.Text = "Item : ";
            this.lblItem1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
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
            this.splitContainer1.Size = new System.Drawing.Size(1282, 578);
            this.splitContainer1.SplitterDistance = 101;
            this.splitContainer1.TabIndex = 99;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.chkClubWFs);
            this.panel1.Controls.Add(this.lblRptName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.lblItem1);
            this.panel1.Controls.Add(this.cmdGenerate);
            this.panel1.Controls.Add(this.lblWF);
            this.panel1.Controls.Add(this.cmbInc);
            this.panel1.Controls.Add(this.lblItem);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1280, 99);
            this.panel1.TabIndex = 94;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.rbtStructure);
            this.groupBox1.Controls.Add(this.rbtRoad);
            this.groupBox1.Location = new System.Drawing.Point(708, 21);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(167, 33);
            this.groupBox1.TabIndex = 106;
            this.groupBox1.TabStop = false;
            // 
            // rbtStructure
            // 
            this.rbtStructure.AutoSize = true;
            this.rbtStructure.Location = new System.Drawing.Point(71, 11);
            this.rbtStructure.Name = "rbtStructure";
            this.rbtStructure.Size = new System.Drawing.Size(77, 17);
            this.rbtStructure.TabIndex = 104;
            this.rbtStructure.TabStop = true;
            this.rbtStructure.Text = "Non-Linear";
            this.rbtStructure.UseVisualStyleBackColor = true;
            // 
            // rbtRoad
            // 
            this.rbtRoad.AutoSize = true;
            this.rbtRoad.Location = new System.Drawing.Point(5, 11);
            this.rbtRoad.Name = "rbtRoad";
            this.rbtRoad.Size = new System.Drawing.Size(54, 17);
            this.rbtRoad.TabIndex = 103;
            this.rbtRoad.TabStop = true;
            this.rbtRoad.Text = "Linear";
            this.rbtRoad.UseVisualStyleBackColor = true;
            // 
            // cmdGenerate
            // 
            this.cmdGenerate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmdGenerate.Location = new System.Drawing.Point(1028, 29);
            this.cmdGenerate.Name = "cmdGenerate";
            this.cmdGenerate.Size = new System.Drawing.Size(101, 25);
            this.cmdGenerate.TabIndex = 86;
            this.cmdGenerate.Text = "Gen. Report";
            this.cmdGenerate.UseVisualStyleBackColor = true;
            this.cmdGenerate.Click += new System.EventHandler(this.cmdGenerate_Click);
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
            // cmbInc
            // 
            this.cmbInc.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cmbInc.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.cmbInc.FormattingEnabled = true;
            this.cmbInc.Location = new System.Drawing.Point(892, 29);
            this.cmbInc.Name = "cmbInc";
            this.cmbInc.Size = new System.Drawing.Size(119, 23);
            this.cmbInc.TabIndex = 85;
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
            // SPSH
            // 
            this.SPSH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSH.Location = new System.Drawing.Point(0, 0);
            this.SPSH.Name = "SPSH";
            this.SPSH.Size = new System.Drawing.Size(1280, 471);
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
            this.mnuReports});
            this.menuStripRpt.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStripRpt.Location = new System.Drawing.Point(0, 0);
            this.menuStripRpt.Name = "menuStripRpt";
            this.menuStripRpt.ShowItemToolTips = true;
            this.menuStripRpt.Size = new System.Drawing.Size(1282, 24);
            this.menuStripRpt.TabIndex = 98;
            this.menuStripRpt.Text = "menuStrip1";
            // 
            // frmPTMRep_102_Design_Quanttity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1282, 602);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStripRpt);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPTMRep_102_Design_Quanttity";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Item Design Quantity";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmRep401EstQuant_FormClosing);
            this.Load += new System.EventHandler(this.frmPTMRep_103_IQty_ByProc_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.menuStripRpt.ResumeLayout(false);
            this.menuStripRpt.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ToolStripMenuItem mnuFileLoadDemoReports;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.CheckBox chkClubWFs;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSaveChart;
        private System.Windows.Forms.ToolStripMenuItem mnuFileChartSetup;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem mnuFileUpDateCurRepDef;
        private System.Windows.Forms.Label lblRptName;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileRepDef;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.ToolStripMenuItem mnuReports;
        private System.Windows.Forms.Label lblItem1;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button cmdGenerate;
        private System.Windows.Forms.Label lblWF;
        private System.Windows.Forms.ComboBox cmbInc;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.MenuStrip menuStripRpt;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSH;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSave;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtStructure;
        private System.Windows.Forms.RadioButton rbtRoad;
    }
}
