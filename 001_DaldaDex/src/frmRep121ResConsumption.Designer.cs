namespace DaldaDex
{
    partial class frmRep121ResConsumption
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

        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRep121ResConsumption));
            this.chkClubWFs = new System.Windows.Forms.CheckBox();
            this.lblRptName = new System.Windows.Forms.Label();
            this.lblDateRange = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.btnGenerate = new System.Windows.Forms.Button();
            this.cmbInc = new System.Windows.Forms.ComboBox();
            this.panel1 = new System.Windows.Forms.Panel();
            this.lblRefPhase = new System.Windows.Forms.Label();
            this.lblRefPhase2 = new System.Windows.Forms.Label();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.rbtA = new System.Windows.Forms.RadioButton();
            this.rbtQ = new System.Windows.Forms.RadioButton();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.rbtCh = new System.Windows.Forms.RadioButton();
            this.rbtTime = new System.Windows.Forms.RadioButton();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbtStructure = new System.Windows.Forms.RadioButton();
            this.rbtRoad = new System.Windows.Forms.RadioButton();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.lblItem1 = new System.Windows.Forms.Label();
            this.lblWF = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.lblRes = new System.Windows.Forms.Label();
            this.lblResCap = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.SPSH = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.menuStripRpt = new System.Windows.Forms.MenuStrip();
            this.mnuFile = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileRepDef = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileSave = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileLoadDemoReports = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuFileRT = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuFileExit = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuResCon = new System.Windows.Forms.ToolStripMenuItem();
            this.panel1.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.menuStripRpt.SuspendLayout();
            this.SuspendLayout();
            // 
            // chkClubWFs
            // 
            this.chkClubWFs.AutoSize = true;
            this.chkClubWFs.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.chkClubWFs.Location = new System.Drawing.Point(112, 64);
            this.chkClubWFs.Name = "chkClubWFs";
            this.chkClubWFs.Size = new System.Drawing.Size(124, 20);
            this.chkClubWFs.TabIndex = 99;
            this.chkClubWFs.Text = "Club WorkFronts";
            this.chkClubWFs.UseVisualStyleBackColor = true;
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
            this.label11.Location = new System.Drawing.Point(884, 11);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(75, 16);
            this.label11.TabIndex = 88;
            this.label11.Text = "Date Range";
            this.label11.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnGenerate
            // 
            this.btnGenerate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenerate.Location = new System.Drawing.Point(1058, 65);
            this.btnGenerate.Name = "btnGenerate";
            this.btnGenerate.Size = new System.Drawing.Size(101, 25);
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
            this.cmbInc.Location = new System.Drawing.Point(933, 67);
            this.cmbInc.Name = "cmbInc";
            this.cmbInc.Size = new System.Drawing.Size(119, 23);
            this.cmbInc.TabIndex = 85;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.lblRefPhase);
            this.panel1.Controls.Add(this.lblRefPhase2);
            this.panel1.Controls.Add(this.groupBox3);
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.chkClubWFs);
            this.panel1.Controls.Add(this.lblRptName);
            this.panel1.Controls.Add(this.label2);
            this.panel1.Controls.Add(this.lblDateRange);
            this.panel1.Controls.Add(this.label5);
            this.panel1.Controls.Add(this.label11);
            this.panel1.Controls.Add(this.lblItem1);
            this.panel1.Controls.Add(this.btnGenerate);
            this.panel1.Controls.Add(this.lblWF);
            this.panel1.Controls.Add(this.cmbInc);
            this.panel1.Controls.Add(this.lblItem);
            this.panel1.Controls.Add(this.lblRes);
            this.panel1.Controls.Add(this.lblResCap);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1360, 99);
            this.panel1.TabIndex = 94;
            // 
            // lblRefPhase
            // 
            this.lblRefPhase.BackColor = System.Drawing.Color.White;
            this.lblRefPhase.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRefPhase.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefPhase.Location = new System.Drawing.Point(708, 29);
            this.lblRefPhase.Name = "lblRefPhase";
            this.lblRefPhase.Size = new System.Drawing.Size(167, 25);
            this.lblRefPhase.TabIndex = 114;
            this.lblRefPhase.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRefPhase.Click += new System.EventHandler(this.lblRefPhase_Click);
            // 
            // lblRefPhase2
            // 
            this.lblRefPhase2.AutoSize = true;
            this.lblRefPhase2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRefPhase2.Location = new System.Drawing.Point(711, 11);
            this.lblRefPhase2.Name = "lblRefPhase2";
            this.lblRefPhase2.Size = new System.Drawing.Size(94, 16);
            this.lblRefPhase2.TabIndex = 113;
            this.lblRefPhase2.Text = "Ref. Base Plan";
            this.lblRefPhase2.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.rbtA);
            this.groupBox3.Controls.Add(this.rbtQ);
            this.groupBox3.Location = new System.Drawing.Point(368, 58);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(154, 33);
            this.groupBox3.TabIndex = 112;
            this.groupBox3.TabStop = false;
            // 
            // rbtA
            // 
            this.rbtA.AutoSize = true;
            this.rbtA.Location = new System.Drawing.Point(91, 12);
            this.rbtA.Name = "rbtA";
            this.rbtA.Size = new System.Drawing.Size(43, 17);
            this.rbtA.TabIndex = 105;
            this.rbtA.TabStop = true;
            this.rbtA.Text = "Amt";
            this.rbtA.UseVisualStyleBackColor = true;
            // 
            // rbtQ
            // 
            this.rbtQ.AutoSize = true;
            this.rbtQ.Location = new System.Drawing.Point(33, 12);
            this.rbtQ.Name = "rbtQ";
            this.rbtQ.Size = new System.Drawing.Size(41, 17);
            this.rbtQ.TabIndex = 104;
            this.rbtQ.TabStop = true;
            this.rbtQ.Text = "Qty";
            this.rbtQ.UseVisualStyleBackColor = true;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.rbtCh);
            this.groupBox2.Controls.Add(this.rbtTime);
            this.groupBox2.Location = new System.Drawing.Point(756, 58);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(155, 33);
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
            this.groupBox1.Location = new System.Drawing.Point(530, 58);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(200, 33);
            this.groupBox1.TabIndex = 106;
            this.groupBox1.TabStop = false;
            // 
            // rbtStructure
            // 
            this.rbtStructure.AutoSize = true;
            this.rbtStructure.Location = new System.Drawing.Point(102, 11);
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
            this.rbtRoad.Location = new System.Drawing.Point(23, 11);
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
            this.label2.Location = new System.Drawing.Point(192, 10);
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
            this.lblItem1.Location = new System.Drawing.Point(365, 11);
            this.lblItem1.Name = "lblItem1";
            this.lblItem1.Size = new System.Drawing.Size(44, 16);
            this.lblItem1.TabIndex = 76;
            this.lblItem1.Text = "Item : ";
            this.lblItem1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // lblWF
            // 
            this.lblWF.BackColor = System.Drawing.Color.White;
            this.lblWF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWF.ForeColor = System.Drawing.Color.Black;
            this.lblWF.Location = new System.Drawing.Point(189, 28);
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
            this.lblItem.Location = new System.Drawing.Point(362, 29);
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
            this.lblRes.Location = new System.Drawing.Point(535, 28);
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
            this.lblResCap.Location = new System.Drawing.Point(538, 10);
            this.lblResCap.Name = "lblResCap";
            this.lblResCap.Size = new System.Drawing.Size(62, 16);
            this.lblResCap.TabIndex = 82;
            this.lblResCap.Text = "Resource";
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
            this.splitContainer1.Size = new System.Drawing.Size(1362, 578);
            this.splitContainer1.SplitterDistance = 101;
            this.splitContainer1.TabIndex = 97;
            // 
            // SPSH
            // 
            this.SPSH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSH.Location = new System.Drawing.Point(0, 0);
            this.SPSH.Name = "SPSH";
            this.SPSH.Size = new System.Drawing.Size(1360, 471);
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
            this.mnuResCon});
            this.menuStripRpt.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.menuStripRpt.Location = new System.Drawing.Point(0, 0);
            this.menuStripRpt.Name = "menuStripRpt";
            this.menuStripRpt.ShowItemToolTips = true;
            this.menuStripRpt.Size = new System.Drawing.Size(1362, 24);
            this.menuStripRpt.TabIndex = 96;
            this.menuStripRpt.Text = "menuStrip1";
            // 
            // mnuFile
            // 
            this.mnuFile.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuFileRepDef,
            this.toolStripMenuItem1,
            this.mnuFileSave,
            this.toolStripSeparator3,
            this.mnuFileLoadDemoReports,
            this.toolStripSeparator1,
            this.mnuFileRT,
            this.mnuFileExit});
            this.mnuFile.Name = "mnuFile";
            this.mnuFile.Size = new System.Drawing.Size(40, 20);
            this.mnuFile.Text = "File";
            this.mnuFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // mnuFileRepDef
            // 
            this.mnuFileRepDef.Name = "mnuFileRepDef";
            this.mnuFileRepDef.Size = new System.Drawing.Size(245, 22);
            this.mnuFileRepDef.Text = "Define Report";
            this.mnuFileRepDef.Click += new System.EventHandler(this.mnuFileRepDef_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(245, 22);
            this.toolStripMenuItem1.Text = "UpDate Current Def";
            this.toolStripMenuItem1.Click += new System.EventHandler(this.toolStripMenuItem1_Click);
            // 
            // mnuFileSave
            // 
            this.mnuFileSave.Name = "mnuFileSave";
            this.mnuFileSave.Size = new System.Drawing.Size(245, 22);
            this.mnuFileSave.Text = "Save As New Def";
            this.mnuFileSave.Click += new System.EventHandler(this.mnuFileSave_Click);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(242, 6);
            // 
            // mnuFileLoadDemoReports
            // 
            this.mnuFileLoadDemoReports.Name = "mnuFileLoadDemoReports";
            this.mnuFileLoadDemoReports.Size = new System.Drawing.Size(245, 22);
            this.mnuFileLoadDemoReports.Text = "Mail";
            this.mnuFileLoadDemoReports.Click += new System.EventHandler(this.mnuFileLoadDemoReports_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(242, 6);
            // 
            // mnuFileRT
            // 
            this.mnuFileRT.Name = "mnuFileRT";
            this.mnuFileRT.Size = new System.Drawing.Size(245, 22);
            this.mnuFileRT.Text = "Load Resource Tracking Data";
            this.mnuFileRT.Click += new System.EventHandler(this.mnuFileRT_Click);
            // 
            // mnuFileExit
            // 
            this.mnuFileExit.Name = "mnuFileExit";
            this.mnuFileExit.Size = new System.Drawing.Size(245, 22);
            this.mnuFileExit.Text = "Exit";
            this.mnuFileExit.Click += new System.EventHandler(this.mnuFileExit_Click);
            // 
            // mnuResCon
            // 
            this.mnuResCon.Name = "mnuResCon";
            this.mnuResCon.Size = new System.Drawing.Size(126, 20);
            this.mnuResCon.Text = "Res. Consumption";
            this.mnuResCon.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // frmRep121ResConsumption
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1362, 602);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.menuStripRpt);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRep121ResConsumption";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Resource Consumption Report";
            this.Load += new System.EventHandler(this.frmRepGenResConsumption121_Load);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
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

        private System.Windows.Forms.CheckBox chkClubWFs;
        private System.Windows.Forms.Label lblRptName;
        private System.Windows.Forms.Label lblDateRange;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Button btnGenerate;
        private System.Windows.Forms.ComboBox cmbInc;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label lblItem1;
        private System.Windows.Forms.Label lblWF;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.Label lblResCap;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.MenuStrip menuStripRpt;
        private System.Windows.Forms.ToolStripMenuItem mnuFile;
        private System.Windows.Forms.ToolStripMenuItem mnuFileRepDef;
        private System.Windows.Forms.ToolStripMenuItem toolStripMenuItem1;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem mnuFileExit;
        private System.Windows.Forms.ToolStripMenuItem mnuResCon;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbtStructure;
        private System.Windows.Forms.RadioButton rbtRoad;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.RadioButton rbtCh;
        private System.Windows.Forms.RadioButton rbtTime;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.RadioButton rbtA;
        private System.Windows.Forms.RadioButton rbtQ;
        private System.Windows.Forms.ToolStripMenuItem mnuFileRT;
        private System.Windows.Forms.Label lblRefPhase;
        private System.Windows.Forms.Label lblRefPhase2;
        private System.Windows.Forms.ToolStripMenuItem mnuFileLoadDemoReports;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSH;
        private System.Windows.Forms.ToolStripMenuItem mnuFileSave;
    }
}
