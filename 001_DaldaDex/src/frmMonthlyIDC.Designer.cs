namespace DaldaDex
{
    partial class frmMonthlyIDC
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMonthlyIDC));
            this.TC = new System.Windows.Forms.TabControl();
            this.tabList = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.cmbIDC = new System.Windows.Forms.ComboBox();
            this.btnIDCDelete = new System.Windows.Forms.Button();
            this.btnLoadIDCItems = new System.Windows.Forms.Button();
            this.SPSCIDCList = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabPercent = new System.Windows.Forms.TabPage();
            this.SCPer = new System.Windows.Forms.SplitContainer();
            this.btnPExit = new System.Windows.Forms.Button();
            this.btnPRead = new System.Windows.Forms.Button();
            this.btnPWrite = new System.Windows.Forms.Button();
            this.btnPSave = new System.Windows.Forms.Button();
            this.cmbPercent = new System.Windows.Forms.ComboBox();
            this.chkMoAmt = new System.Windows.Forms.CheckBox();
            this.SPSCPer = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabMonthly = new System.Windows.Forms.TabPage();
            this.SCMon1 = new System.Windows.Forms.SplitContainer();
            this.cmbMonthly = new System.Windows.Forms.ComboBox();
            this.btnExitCost = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.btnReadFile = new System.Windows.Forms.Button();
            this.btnDelAll = new System.Windows.Forms.Button();
            this.btnWriteFile = new System.Windows.Forms.Button();
            this.SPSCIDCMon = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabMonDetails = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.cmbMoDetails = new System.Windows.Forms.ComboBox();
            this.btnMonDtlDelGrpByMonth = new System.Windows.Forms.Button();
            this.btnMonDtlExit = new System.Windows.Forms.Button();
            this.btnMonDtlSave = new System.Windows.Forms.Button();
            this.btnMonDtlReadFile = new System.Windows.Forms.Button();
            this.btnMonDtlDelAllMonth = new System.Windows.Forms.Button();
            this.btnMonDtlWriteFile = new System.Windows.Forms.Button();
            this.SPSCIDCMonDtl = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabSummary = new System.Windows.Forms.TabPage();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.cmbSummary = new System.Windows.Forms.ComboBox();
            this.lblTotalIDCAmt = new System.Windows.Forms.Label();
            this.btnSummaryExit = new System.Windows.Forms.Button();
            this.SPSCSummary = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.TC.SuspendLayout();
            this.tabList.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.tabPercent.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCPer)).BeginInit();
            this.SCPer.Panel1.SuspendLayout();
            this.SCPer.Panel2.SuspendLayout();
            this.SCPer.SuspendLayout();
            this.tabMonthly.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCMon1)).BeginInit();
            this.SCMon1.Panel1.SuspendLayout();
            this.SCMon1.Panel2.SuspendLayout();
            this.SCMon1.SuspendLayout();
            this.tabMonDetails.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.tabSummary.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            this.SuspendLayout();
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabList);
            this.TC.Controls.Add(this.tabPercent);
            this.TC.Controls.Add(this.tabMonthly);
            this.TC.Controls.Add(this.tabMonDetails);
            this.TC.Controls.Add(this.tabSummary);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1259, 681);
            this.TC.TabIndex = 29;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabList
            // 
            this.tabList.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabList.Controls.Add(this.splitContainer4);
            this.tabList.Location = new System.Drawing.Point(4, 24);
            this.tabList.Name = "tabList";
            this.tabList.Padding = new System.Windows.Forms.Padding(5);
            this.tabList.Size = new System.Drawing.Size(1251, 653);
            this.tabList.TabIndex = 4;
            this.tabList.Text = "IDC List";
            this.tabList.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(5, 5);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.cmbIDC);
            this.splitContainer4.Panel1.Controls.Add(this.btnIDCDelete);
            this.splitContainer4.Panel1.Controls.Add(this.btnLoadIDCItems);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.SPSCIDCList);
            this.splitContainer4.Size = new System.Drawing.Size(1239, 641);
            this.splitContainer4.TabIndex = 59;
            // 
            // cmbIDC
            // 
            this.cmbIDC.FormattingEnabled = true;
            this.cmbIDC.Location = new System.Drawing.Point(13, 11);
            this.cmbIDC.Name = "cmbIDC";
            this.cmbIDC.Size = new System.Drawing.Size(200, 23);
            this.cmbIDC.TabIndex = 237;
            this.cmbIDC.SelectedIndexChanged += new System.EventHandler(this.cmbIDC_SelectedIndexChanged);
            // 
            // btnIDCDelete
            // 
            this.btnIDCDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnIDCDelete.Location = new System.Drawing.Point(325, 11);
            this.btnIDCDelete.Name = "btnIDCDelete";
            this.btnIDCDelete.Size = new System.Drawing.Size(100, 25);
            this.btnIDCDelete.TabIndex = 98;
            this.btnIDCDelete.Text = "Delete";
            this.btnIDCDelete.UseVisualStyleBackColor = true;
            this.btnIDCDelete.Click += new System.EventHandler(this.btnIDCDelete_Click);
            // 
            // btnLoadIDCItems
            // 
            this.btnLoadIDCItems.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnLoadIDCItems.Location = new System.Drawing.Point(219, 11);
            this.btnLoadIDCItems.Name = "btnLoadIDCItems";
            this.btnLoadIDCItems.Size = new System.Drawing.Size(100, 25);
            this.btnLoadIDCItems.TabIndex = 97;
            this.btnLoadIDCItems.Text = "Load";
            this.btnLoadIDCItems.UseVisualStyleBackColor = true;
            this.btnLoadIDCItems.Click += new System.EventHandler(this.btnLoadIDCItems_Click);
            // 
            // SPSCIDCList
            // 
            this.SPSCIDCList.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCIDCList.Location = new System.Drawing.Point(0, 0);
            this.SPSCIDCList.Name = "SPSCIDCList";
            this.SPSCIDCList.Size = new System.Drawing.Size(1237, 585);
            this.SPSCIDCList.TabIndex = 57;
            this.SPSCIDCList.Text = "spreadsheetControl1";
            this.SPSCIDCList.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCIDCList_PopupMenuShowing);
            // 
            // tabPercent
            // 
            this.tabPercent.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabPercent.Controls.Add(this.SCPer);
            this.tabPercent.Location = new System.Drawing.Point(4, 24);
            this.tabPercent.Name = "tabPercent";
            this.tabPercent.Padding = new System.Windows.Forms.Padding(5);
            this.tabPercent.Size = new System.Drawing.Size(1251, 653);
            this.tabPercent.TabIndex = 2;
            this.tabPercent.Text = "Percent";
            this.tabPercent.UseVisualStyleBackColor = true;
            // 
            // SCPer
            // 
            this.SCPer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCPer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCPer.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCPer.IsSplitterFixed = true;
            this.SCPer.Location = new System.Drawing.Point(5, 5);
            this.SCPer.Name = "SCPer";
            this.SCPer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCPer.Panel1
            // 
            this.SCPer.Panel1.Controls.Add(this.btnPExit);
            this.SCPer.Panel1.Controls.Add(this.btnPRead);
            this.SCPer.Panel1.Controls.Add(this.btnPWrite);
            this.SCPer.Panel1.Controls.Add(this.btnPSave);
            this.SCPer.Panel1.Controls.Add(this.cmbPercent);
            this.SCPer.Panel1.Controls.Add(this.chkMoAmt);
            // 
            // SCPer.Panel2
            // 
            this.SCPer.Panel2.Controls.Add(this.SPSCPer);
            this.SCPer.Size = new System.Drawing.Size(1239, 641);
            this.SCPer.TabIndex = 158;
            // 
            // btnPExit
            // 
            this.btnPExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPExit.Location = new System.Drawing.Point(1110, 11);
            this.btnPExit.Name = "btnPExit";
            this.btnPExit.Size = new System.Drawing.Size(100, 25);
            this.btnPExit.TabIndex = 241;
            this.btnPExit.Text = "Exit";
            this.btnPExit.UseVisualStyleBackColor = true;
            this.btnPExit.Click += new System.EventHandler(this.btnPExit_Click);
            // 
            // btnPRead
            // 
            this.btnPRead.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPRead.Location = new System.Drawing.Point(325, 11);
            this.btnPRead.Name = "btnPRead";
            this.btnPRead.Size = new System.Drawing.Size(100, 25);
            this.btnPRead.TabIndex = 240;
            this.btnPRead.Text = "Read";
            this.btnPRead.UseVisualStyleBackColor = true;
            this.btnPRead.Click += new System.EventHandler(this.btnPerRead_Click);
            // 
            // btnPWrite
            // 
            this.btnPWrite.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPWrite.Location = new System.Drawing.Point(431, 11);
            this.btnPWrite.Name = "btnPWrite";
            this.btnPWrite.Size = new System.Drawing.Size(100, 25);
            this.btnPWrite.TabIndex = 239;
            this.btnPWrite.Text = "Write";
            this.btnPWrite.UseVisualStyleBackColor = true;
            this.btnPWrite.Click += new System.EventHandler(this.btnPWrite_Click);
            // 
            // btnPSave
            // 
            this.btnPSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnPSave.Location = new System.Drawing.Point(219, 11);
            this.btnPSave.Name = "btnPSave";
            this.btnPSave.Size = new System.Drawing.Size(100, 25);
            this.btnPSave.TabIndex = 238;
            this.btnPSave.Text = "Save";
            this.btnPSave.UseVisualStyleBackColor = true;
            this.btnPSave.Click += new System.EventHandler(this.btnPSave_Click);
            // 
            // cmbPercent
            // 
            this.cmbPercent.FormattingEnabled = true;
            this.cmbPercent.Location = new System.Drawing.Point(13, 11);
            this.cmbPercent.Name = "cmbPercent";
            this.cmbPercent.Size = new System.Drawing.Size(200, 23);
            this.cmbPercent.TabIndex = 237;
            this.cmbPercent.SelectedIndexChanged += new System.EventHandler(this.cmbPercent_SelectedIndexChanged);
            // 
            // chkMoAmt
            // 
            this.chkMoAmt.AutoSize = true;
            this.chkMoAmt.Checked = true;
            this.chkMoAmt.CheckState = System.Windows.Forms.CheckState.Checked;
            this.chkMoAmt.Location = new System.Drawing.Point(641, 17);
            this.chkMoAmt.Name = "chkMoAmt";
            this.chkMoAmt.Size = new System.Drawing.Size(145, 19);
            this.chkMoAmt.TabIndex = 161;
            this.chkMoAmt.Text = "Show Monthly Amount";
            this.chkMoAmt.UseVisualStyleBackColor = true;
            this.chkMoAmt.CheckedChanged += new System.EventHandler(this.chkMoAmt_CheckedChanged);
            // 
            // SPSCPer
            // 
            this.SPSCPer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCPer.Location = new System.Drawing.Point(0, 0);
            this.SPSCPer.Name = "SPSCPer";
            this.SPSCPer.Size = new System.Drawing.Size(1237, 585);
            this.SPSCPer.TabIndex = 2;
            this.SPSCPer.Text = "spreadsheetControl1";
            this.SPSCPer.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCPer_PopupMenuShowing);
            // 
            // tabMonthly
            // 
            this.tabMonthly.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabMonthly.Controls.Add(this.SCMon1);
            this.tabMonthly.Location = new System.Drawing.Point(4, 24);
            this.tabMonthly.Name = "tabMonthly";
            this.tabMonthly.Padding = new System.Windows.Forms.Padding(5);
            this.tabMonthly.Size = new System.Drawing.Size(1251, 653);
            this.tabMonthly.TabIndex = 1;
            this.tabMonthly.Text = "Monthly";
            this.tabMonthly.UseVisualStyleBackColor = true;
            // 
            // SCMon1
            // 
            this.SCMon1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCMon1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCMon1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCMon1.IsSplitterFixed = true;
            this.SCMon1.Location = new System.Drawing.Point(5, 5);
            this.SCMon1.Name = "SCMon1";
            this.SCMon1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCMon1.Panel1
            // 
            this.SCMon1.Panel1.Controls.Add(this.cmbMonthly);
            this.SCMon1.Panel1.Controls.Add(this.btnExitCost);
            this.SCMon1.Panel1.Controls.Add(this.btnSave);
            this.SCMon1.Panel1.Controls.Add(this.btnReadFile);
            this.SCMon1.Panel1.Controls.Add(this.btnDelAll);
            this.SCMon1.Panel1.Controls.Add(this.btnWriteFile);
            // 
            // SCMon1.Panel2
            // 
            this.SCMon1.Panel2.Controls.Add(this.SPSCIDCMon);
            this.SCMon1.Size = new System.Drawing.Size(1239, 641);
            this.SCMon1.TabIndex = 159;
            // 
            // cmbMonthly
            // 
            this.cmbMonthly.FormattingEnabled = true;
            this.cmbMonthly.Location = new System.Drawing.Point(13, 11);
            this.cmbMonthly.Name = "cmbMonthly";
            this.cmbMonthly.Size = new System.Drawing.Size(200, 23);
            this.cmbMonthly.TabIndex = 236;
            this.cmbMonthly.SelectedIndexChanged += new System.EventHandler(this.cmbMonthly_SelectedIndexChanged);
            // 
            // btnExitCost
            // 
            this.btnExitCost.BackColor = System.Drawing.Color.Transparent;
            this.btnExitCost.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExitCost.Location = new System.Drawing.Point(1110, 11);
            this.btnExitCost.Name = "btnExitCost";
            this.btnExitCost.Size = new System.Drawing.Size(100, 25);
            this.btnExitCost.TabIndex = 151;
            this.btnExitCost.Text = "E&xit";
            this.btnExitCost.UseVisualStyleBackColor = false;
            // 
            // btnSave
            // 
            this.btnSave.BackColor = System.Drawing.Color.Transparent;
            this.btnSave.Location = new System.Drawing.Point(219, 11);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(100, 25);
            this.btnSave.TabIndex = 150;
            this.btnSave.Text = "&Save";
            this.btnSave.UseVisualStyleBackColor = false;
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            // 
            // btnReadFile
            // 
            this.btnReadFile.BackColor = System.Drawing.Color.Transparent;
            this.btnReadFile.Location = new System.Drawing.Point(325, 11);
            this.btnReadFile.Name = "btnReadFile";
            this.btnReadFile.Size = new System.Drawing.Size(100, 25);
            this.btnReadFile.TabIndex = 154;
            this.btnReadFile.Text = "Read File";
            this.btnReadFile.UseVisualStyleBackColor = false;
            this.btnReadFile.Click += new System.EventHandler(this.btnReadFile_Click);
            // 
            // btnDelAll
            // 
            this.btnDelAll.BackColor = System.Drawing.Color.Transparent;
            this.btnDelAll.Location = new System.Drawing.Point(537, 11);
            this.btnDelAll.Name = "btnDelAll";
            this.btnDelAll.Size = new System.Drawing.Size(100, 25);
            this.btnDelAll.TabIndex = 156;
            this.btnDelAll.Text = "Delete All";
            this.btnDelAll.UseVisualStyleBackColor = false;
            this.btnDelAll.Click += new System.EventHandler(this.btnDelAll_Click);
            // 
            // btnWriteFile
            // 
            this.btnWriteFile.BackColor = System.Drawing.Color.Transparent;
            this.btnWriteFile.Location = new System.Drawing.Point(431, 11);
            this.btnWriteFile.Name = "btnWriteFile";
            this.btnWriteFile.Size = new System.Drawing.Size(100, 25);
            this.btnWriteFile.TabIndex = 155;
            this.btnWriteFile.Text = "Write File";
            this.btnWriteFile.UseVisualStyleBackColor = false;
            this.btnWriteFile.Click += new System.EventHandler(this.btnWriteFile_Click);
            // 
            // SPSCIDCMon
            // 
            this.SPSCIDCMon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCIDCMon.Location = new System.Drawing.Point(0, 0);
            this.SPSCIDCMon.Name = "SPSCIDCMon";
            this.SPSCIDCMon.Size = new System.Drawing.Size(1237, 585);
            this.SPSCIDCMon.TabIndex = 0;
            this.SPSCIDCMon.Text = "spreadsheetControl1";
            this.SPSCIDCMon.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCIDCMon_PopupMenuShowing);
            // 
            // tabMonDetails
            // 
            this.tabMonDetails.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabMonDetails.Controls.Add(this.splitContainer6);
            this.tabMonDetails.Location = new System.Drawing.Point(4, 24);
            this.tabMonDetails.Name = "tabMonDetails";
            this.tabMonDetails.Padding = new System.Windows.Forms.Padding(5);
            this.tabMonDetails.Size = new System.Drawing.Size(1251, 653);
            this.tabMonDetails.TabIndex = 5;
            this.tabMonDetails.Text = "Monthly Details";
            this.tabMonDetails.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(5, 5);
            this.splitContainer6.Name = "splitContainer6";
            this.splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.cmbMoDetails);
            this.splitContainer6.Panel1.Controls.Add(this.btnMonDtlDelGrpByMonth);
            this.splitContainer6.Panel1.Controls.Add(this.btnMonDtlExit);
            this.splitContainer6.Panel1.Controls.Add(this.btnMonDtlSave);
            this.splitContainer6.Panel1.Controls.Add(this.btnMonDtlReadFile);
            this.splitContainer6.Panel1.Controls.Add(this.btnMonDtlDelAllMonth);
            this.splitContainer6.Panel1.Controls.Add(this.btnMonDtlWriteFile);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.SPSCIDCMonDtl);
            this.splitContainer6.Size = new System.Drawing.Size(1239, 641);
            this.splitContainer6.TabIndex = 0;
            // 
            // cmbMoDetails
            // 
            this.cmbMoDetails.FormattingEnabled = true;
            this.cmbMoDetails.Location = new System.Drawing.Point(13, 11);
            this.cmbMoDetails.Name = "cmbMoDetails";
            this.cmbMoDetails.Size = new System.Drawing.Size(200, 23);
            this.cmbMoDetails.TabIndex = 237;
            this.cmbMoDetails.SelectedIndexChanged += new System.EventHandler(this.cmbMoDetails_SelectedIndexChanged);
            // 
            // btnMonDtlDelGrpByMonth
            // 
            this.btnMonDtlDelGrpByMonth.BackColor = System.Drawing.Color.Transparent;
            this.btnMonDtlDelGrpByMonth.Location = new System.Drawing.Point(643, 11);
            this.btnMonDtlDelGrpByMonth.Name = "btnMonDtlDelGrpByMonth";
            this.btnMonDtlDelGrpByMonth.Size = new System.Drawing.Size(100, 25);
            this.btnMonDtlDelGrpByMonth.TabIndex = 165;
            this.btnMonDtlDelGrpByMonth.Text = "Delete Grp By Month";
            this.btnMonDtlDelGrpByMonth.UseVisualStyleBackColor = false;
            this.btnMonDtlDelGrpByMonth.Click += new System.EventHandler(this.btnMonDtlDelGrpByMonth_Click);
            // 
            // btnMonDtlExit
            // 
            this.btnMonDtlExit.BackColor = System.Drawing.Color.Transparent;
            this.btnMonDtlExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnMonDtlExit.Location = new System.Drawing.Point(1110, 11);
            this.btnMonDtlExit.Name = "btnMonDtlExit";
            this.btnMonDtlExit.Size = new System.Drawing.Size(100, 25);
            this.btnMonDtlExit.TabIndex = 161;
            this.btnMonDtlExit.Text = "E&xit";
            this.btnMonDtlExit.UseVisualStyleBackColor = false;
            this.btnMonDtlExit.Click += new System.EventHandler(this.btnMonDtlExit_Click);
            // 
            // btnMonDtlSave
            // 
            this.btnMonDtlSave.BackColor = System.Drawing.Color.Transparent;
            this.btnMonDtlSave.Location = new System.Drawing.Point(219, 11);
            this.btnMonDtlSave.Name = "btnMonDtlSave";
            this.btnMonDtlSave.Size = new System.Drawing.Size(100, 25);
            this.btnMonDtlSave.TabIndex = 160;
            this.btnMonDtlSave.Text = "&Save";
            this.btnMonDtlSave.UseVisualStyleBackColor = false;
            this.btnMonDtlSave.Click += new System.EventHandler(this.btnMonDtlSave_Click);
            // 
            // btnMonDtlReadFile
            // 
            this.btnMonDtlReadFile.BackColor = System.Drawing.Color.Transparent;
            this.btnMonDtlReadFile.Location = new System.Drawing.Point(325, 11);
            this.btnMonDtlReadFile.Name = "btnMonDtlReadFile";
            this.btnMonDtlReadFile.Size = new System.Drawing.Size(100, 25);
            this.btnMonDtlReadFile.TabIndex = 162;
            this.btnMonDtlReadFile.Text = "Read File Month";
            this.btnMonDtlReadFile.UseVisualStyleBackColor = false;
            this.btnMonDtlReadFile.Click += new System.EventHandler(this.btnMonDtlReadFile_Click);
            // 
            // btnMonDtlDelAllMonth
            // 
            this.btnMonDtlDelAllMonth.BackColor = System.Drawing.Color.Transparent;
            this.btnMonDtlDelAllMonth.Location = new System.Drawing.Point(431, 11);
            this.btnMonDtlDelAllMonth.Name = "btnMonDtlDelAllMonth";
            this.btnMonDtlDelAllMonth.Size = new System.Drawing.Size(100, 25);
            this.btnMonDtlDelAllMonth.TabIndex = 164;
            this.btnMonDtlDelAllMonth.Text = "Delete All By Month";
            this.btnMonDtlDelAllMonth.UseVisualStyleBackColor = false;
            this.btnMonDtlDelAllMonth.Click += new System.EventHandler(this.btnMonDtlDelAllMonth_Click);
            // 
            // btnMonDtlWriteFile
            // 
            this.btnMonDtlWriteFile.BackColor = System.Drawing.Color.Transparent;
            this.btnMonDtlWriteFile.Location = new System.Drawing.Point(537, 11);
            this.btnMonDtlWriteFile.Name = "btnMonDtlWriteFile";
            this.btnMonDtlWriteFile.Size = new System.Drawing.Size(100, 25);
            this.btnMonDtlWriteFile.TabIndex = 163;
            this.btnMonDtlWriteFile.Text = "Write File Month";
            this.btnMonDtlWriteFile.UseVisualStyleBackColor = false;
            this.btnMonDtlWriteFile.Click += new System.EventHandler(this.btnMonDtlWriteFile_Click);
            // 
            // SPSCIDCMonDtl
            // 
            this.SPSCIDCMonDtl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCIDCMonDtl.Location = new System.Drawing.Point(0, 0);
            this.SPSCIDCMonDtl.Name = "SPSCIDCMonDtl";
            this.SPSCIDCMonDtl.Size = new System.Drawing.Size(1237, 585);
            this.SPSCIDCMonDtl.TabIndex = 1;
            this.SPSCIDCMonDtl.Text = "spreadsheetControl1";
            this.SPSCIDCMonDtl.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCIDCMonDtl_PopupMenuShowing);
            // 
            // tabSummary
            // 
            this.tabSummary.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabSummary.Controls.Add(this.splitContainer9);
            this.tabSummary.Location = new System.Drawing.Point(4, 24);
            this.tabSummary.Name = "tabSummary";
            this.tabSummary.Padding = new System.Windows.Forms.Padding(5);
            this.tabSummary.Size = new System.Drawing.Size(1251, 653);
            this.tabSummary.TabIndex = 6;
            this.tabSummary.Text = "Summary";
            this.tabSummary.UseVisualStyleBackColor = true;
            // 
            // splitContainer9
            // 
            this.splitContainer9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer9.IsSplitterFixed = true;
            this.splitContainer9.Location = new System.Drawing.Point(5, 5);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.cmbSummary);
            this.splitContainer9.Panel1.Controls.Add(this.lblTotalIDCAmt);
            this.splitContainer9.Panel1.Controls.Add(this.btnSummaryExit);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.SPSCSummary);
            this.splitContainer9.Size = new System.Drawing.Size(1239, 641);
            this.splitContainer9.TabIndex = 162;
            // 
            // cmbSummary
            // 
            this.cmbSummary.FormattingEnabled = true;
            this.cmbSummary.Location = new System.Drawing.Point(13, 11);
            this.cmbSummary.Name = "cmbSummary";
            this.cmbSummary.Size = new System.Drawing.Size(200, 23);
            this.cmbSummary.TabIndex = 238;
            this.cmbSummary.SelectedIndexChanged += new System.EventHandler(this.cmbSummary_SelectedIndexChanged);
            // 
            // lblTotalIDCAmt
            // 
            this.lblTotalIDCAmt.AutoSize = true;
            this.lblTotalIDCAmt.Location = new System.Drawing.Point(282, 17);
            this.lblTotalIDCAmt.Name = "lblTotalIDCAmt";
            this.lblTotalIDCAmt.Size = new System.Drawing.Size(110, 15);
            this.lblTotalIDCAmt.TabIndex = 160;
            this.lblTotalIDCAmt.Text = "Total IDC Amount : ";
            // 
            // btnSummaryExit
            // 
            this.btnSummaryExit.BackColor = System.Drawing.Color.Transparent;
            this.btnSummaryExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnSummaryExit.Location = new System.Drawing.Point(1110, 11);
            this.btnSummaryExit.Name = "btnSummaryExit";
            this.btnSummaryExit.Size = new System.Drawing.Size(100, 25);
            this.btnSummaryExit.TabIndex = 159;
            this.btnSummaryExit.Text = "E&xit";
            this.btnSummaryExit.UseVisualStyleBackColor = false;
            // 
            // SPSCSummary
            // 
            this.SPSCSummary.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCSummary.Location = new System.Drawing.Point(0, 0);
            this.SPSCSummary.Name = "SPSCSummary";
            this.SPSCSummary.Size = new System.Drawing.Size(1237, 585);
            this.SPSCSummary.TabIndex = 3;
            this.SPSCSummary.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCSummary_PopupMenuShowing);
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // frmMonthlyIDC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1259, 681);
            this.Controls.Add(this.TC);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmMonthlyIDC";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Indirect Cost (IDC)";
            this.Load += new System.EventHandler(this.frmInDirectCostMaster_Load);
            this.TC.ResumeLayout(false);
            this.tabList.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.tabPercent.ResumeLayout(false);
            this.SCPer.Panel1.ResumeLayout(false);
            this.SCPer.Panel1.PerformLayout();
            this.SCPer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCPer)).EndInit();
            this.SCPer.ResumeLayout(false);
            this.tabMonthly.ResumeLayout(false);
            this.SCMon1.Panel1.ResumeLayout(false);
            this.SCMon1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCMon1)).EndInit();
            this.SCMon1.ResumeLayout(false);
            this.tabMonDetails.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.tabSummary.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel1.PerformLayout();
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabMonthly;
        private System.Windows.Forms.Button btnExitCost;
        private System.Windows.Forms.Button btnSave;
        private System.Windows.Forms.Button btnDelAll;
        private System.Windows.Forms.Button btnWriteFile;
        private System.Windows.Forms.Button btnReadFile;
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.TabPage tabPercent;
        private System.Windows.Forms.TabPage tabList;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCIDCList;
        private System.Windows.Forms.SplitContainer SCPer;
        private System.Windows.Forms.SplitContainer SCMon1;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Button btnLoadIDCItems;
        private System.Windows.Forms.TabPage tabMonDetails;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.Button btnMonDtlDelGrpByMonth;
        private System.Windows.Forms.Button btnMonDtlExit;
        private System.Windows.Forms.Button btnMonDtlSave;
        private System.Windows.Forms.Button btnMonDtlReadFile;
        private System.Windows.Forms.Button btnMonDtlDelAllMonth;
        private System.Windows.Forms.Button btnMonDtlWriteFile;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCIDCMon;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCIDCMonDtl;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCPer;
        private System.Windows.Forms.CheckBox chkMoAmt;
        private System.Windows.Forms.TabPage tabSummary;
        private System.Windows.Forms.SplitContainer splitContainer9;
        private System.Windows.Forms.Button btnSummaryExit;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCSummary;
        private System.Windows.Forms.Label lblTotalIDCAmt;
        private System.Windows.Forms.Button btnIDCDelete;
        private System.Windows.Forms.ComboBox cmbMonthly;
        private System.Windows.Forms.ComboBox cmbIDC;
        private System.Windows.Forms.ComboBox cmbMoDetails;
        private System.Windows.Forms.ComboBox cmbPercent;
        private System.Windows.Forms.ComboBox cmbSummary;
        private System.Windows.Forms.Button btnPExit;
        private System.Windows.Forms.Button btnPRead;
        private System.Windows.Forms.Button btnPWrite;
        private System.Windows.Forms.Button btnPSave;
    }
}
