namespace DaldaDex
{
    partial class frmRepStripChartSetting
    {
        /// <summary>
        ///  Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        ///  Clean up any resources being used.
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
        ///  Required method for Designer support - do not modify
        ///  the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRepStripChartSetting));
            this.lblTitle = new System.Windows.Forms.Label();
            this.cmbPatternStyle = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.chkShowStructure = new System.Windows.Forms.CheckBox();
            this.txtSuffixDateTo = new System.Windows.Forms.TextBox();
            this.txtPreDateTo = new System.Windows.Forms.TextBox();
            this.chkDateTo = new System.Windows.Forms.CheckBox();
            this.txtV2Name = new System.Windows.Forms.TextBox();
            this.txtV1Name = new System.Windows.Forms.TextBox();
            this.txtItemSuffix = new System.Windows.Forms.TextBox();
            this.txtItemPrefix = new System.Windows.Forms.TextBox();
            this.txtWFSuffix = new System.Windows.Forms.TextBox();
            this.txtWFPrefix = new System.Windows.Forms.TextBox();
            this.txtPhaseSuffix = new System.Windows.Forms.TextBox();
            this.txtPhasePreFix = new System.Windows.Forms.TextBox();
            this.chkItem = new System.Windows.Forms.CheckBox();
            this.chkWF = new System.Windows.Forms.CheckBox();
            this.chkPhase = new System.Windows.Forms.CheckBox();
            this.txtSuffixV2 = new System.Windows.Forms.TextBox();
            this.txtPreV2 = new System.Windows.Forms.TextBox();
            this.txtSuffixV1 = new System.Windows.Forms.TextBox();
            this.txtPreV1 = new System.Windows.Forms.TextBox();
            this.txtSuffixRemark = new System.Windows.Forms.TextBox();
            this.txtPreRemark = new System.Windows.Forms.TextBox();
            this.txtSuffixDateFrom = new System.Windows.Forms.TextBox();
            this.txtPreDateFrom = new System.Windows.Forms.TextBox();
            this.txtSuffixRefNo = new System.Windows.Forms.TextBox();
            this.txtPreRefNo = new System.Windows.Forms.TextBox();
            this.txtSuffixQty = new System.Windows.Forms.TextBox();
            this.txtPreQty = new System.Windows.Forms.TextBox();
            this.txtSuffixToEntity = new System.Windows.Forms.TextBox();
            this.txtPreToEntity = new System.Windows.Forms.TextBox();
            this.txtSuffixFromEntity = new System.Windows.Forms.TextBox();
            this.txtPreFromEntity = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.chkV2 = new System.Windows.Forms.CheckBox();
            this.chkV1 = new System.Windows.Forms.CheckBox();
            this.chkRemark = new System.Windows.Forms.CheckBox();
            this.chkRefNo = new System.Windows.Forms.CheckBox();
            this.chkDateFrom = new System.Windows.Forms.CheckBox();
            this.chkQuantity = new System.Windows.Forms.CheckBox();
            this.chkToEntity = new System.Windows.Forms.CheckBox();
            this.chkFromEntity = new System.Windows.Forms.CheckBox();
            this.btnOKSelect = new System.Windows.Forms.Button();
            this.cmdAdd = new System.Windows.Forms.Button();
            this.cmdUpdate = new System.Windows.Forms.Button();
            this.cmdDelete = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.txtName = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.TV = new System.Windows.Forms.TreeView();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.chkReConQty = new System.Windows.Forms.CheckBox();
            this.txtPreReConQty = new System.Windows.Forms.TextBox();
            this.txtSuffixReConQty = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.AutoSize = true;
            this.lblTitle.BackColor = System.Drawing.Color.White;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            this.lblTitle.Location = new System.Drawing.Point(248, 9);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(132, 18);
            this.lblTitle.TabIndex = 14;
            this.lblTitle.Text = "StripChart Setting";
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cmbPatternStyle
            // 
            this.cmbPatternStyle.FormattingEnabled = true;
            this.cmbPatternStyle.Location = new System.Drawing.Point(13, 96);
            this.cmbPatternStyle.Name = "cmbPatternStyle";
            this.cmbPatternStyle.Size = new System.Drawing.Size(206, 21);
            this.cmbPatternStyle.TabIndex = 2;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(16, 81);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(67, 13);
            this.label1.TabIndex = 1;
            this.label1.Text = "Pattern Style";
            // 
            // chkShowStructure
            // 
            this.chkShowStructure.AutoSize = true;
            this.chkShowStructure.Location = new System.Drawing.Point(13, 51);
            this.chkShowStructure.Name = "chkShowStructure";
            this.chkShowStructure.Size = new System.Drawing.Size(99, 17);
            this.chkShowStructure.TabIndex = 0;
            this.chkShowStructure.Text = "Show Structure";
            this.chkShowStructure.UseVisualStyleBackColor = true;
            // 
            // txtSuffixDateTo
            // 
            this.txtSuffixDateTo.Location = new System.Drawing.Point(257, 272);
            this.txtSuffixDateTo.Name = "txtSuffixDateTo";
            this.txtSuffixDateTo.Size = new System.Drawing.Size(100, 20);
            this.txtSuffixDateTo.TabIndex = 48;
            // 
            // txtPreDateTo
            // 
            this.txtPreDateTo.Location = new System.Drawing.Point(131, 272);
            this.txtPreDateTo.Name = "txtPreDateTo";
            this.txtPreDateTo.Size = new System.Drawing.Size(100, 20);
            this.txtPreDateTo.TabIndex = 47;
            // 
            // chkDateTo
            // 
            this.chkDateTo.AutoSize = true;
            this.chkDateTo.Location = new System.Drawing.Point(20, 275);
            this.chkDateTo.Name = "chkDateTo";
            this.chkDateTo.Size = new System.Drawing.Size(65, 17);
            this.chkDateTo.TabIndex = 46;
            this.chkDateTo.Text = "Date To";
            this.chkDateTo.UseVisualStyleBackColor = true;
            // 
            // txtV2Name
            // 
            this.txtV2Name.Location = new System.Drawing.Point(131, 380);
            this.txtV2Name.Name = "txtV2Name";
            this.txtV2Name.Size = new System.Drawing.Size(68, 20);
            this.txtV2Name.TabIndex = 43;
            // 
            // txtV1Name
            // 
            this.txtV1Name.Location = new System.Drawing.Point(131, 354);
            this.txtV1Name.Name = "txtV1Name";
            this.txtV1Name.Size = new System.Drawing.Size(68, 20);
            this.txtV1Name.TabIndex = 42;
            // 
            // txtItemSuffix
            // 
            this.txtItemSuffix.Location = new System.Drawing.Point(257, 105);
            this.txtItemSuffix.Name = "txtItemSuffix";
            this.txtItemSuffix.Size = new System.Drawing.Size(100, 20);
            this.txtItemSuffix.TabIndex = 41;
            // 
            // txtItemPrefix
            // 
            this.txtItemPrefix.Location = new System.Drawing.Point(131, 105);
            this.txtItemPrefix.Name = "txtItemPrefix";
            this.txtItemPrefix.Size = new System.Drawing.Size(100, 20);
            this.txtItemPrefix.TabIndex = 40;
            // 
            // txtWFSuffix
            // 
            this.txtWFSuffix.Location = new System.Drawing.Point(257, 75);
            this.txtWFSuffix.Name = "txtWFSuffix";
            this.txtWFSuffix.Size = new System.Drawing.Size(100, 20);
            this.txtWFSuffix.TabIndex = 39;
            // 
            // txtWFPrefix
            // 
            this.txtWFPrefix.Location = new System.Drawing.Point(131, 75);
            this.txtWFPrefix.Name = "txtWFPrefix";
            this.txtWFPrefix.Size = new System.Drawing.Size(100, 20);
            this.txtWFPrefix.TabIndex = 38;
            // 
            // txtPhaseSuffix
            // 
            this.txtPhaseSuffix.Location = new System.Drawing.Point(257, 44);
            this.txtPhaseSuffix.Name = "txtPhaseSuffix";
            this.txtPhaseSuffix.Size = new System.Drawing.Size(100, 20);
            this.txtPhaseSuffix.TabIndex = 37;
            // 
            // txtPhasePreFix
            // 
            this.txtPhasePreFix.Location = new System.Drawing.Point(131, 44);
            this.txtPhasePreFix.Name = "txtPhasePreFix";
            this.txtPhasePreFix.Size = new System.Drawing.Size(100, 20);
            this.txtPhasePreFix.TabIndex = 36;
            // 
            // chkItem
            // 
            this.chkItem.AutoSize = true;
            this.chkItem.Location = new System.Drawing.Point(20, 107);
            this.chkItem.Name = "chkItem";
            this.chkItem.Size = new System.Drawing.Size(46, 17);
            this.chkItem.TabIndex = 35;
            this.chkItem.Text = "Item";
            this.chkItem.UseVisualStyleBackColor = true;
            // 
            // chkWF
            // 
            this.chkWF.AutoSize = true;
            this.chkWF.Location = new System.Drawing.Point(20, 78);
            this.chkWF.Name = "chkWF";
            this.chkWF.Size = new System.Drawing.Size(43, 17);
            this.chkWF.TabIndex = 34;
            this.chkWF.Text = "WF";
            this.chkWF.UseVisualStyleBackColor = true;
            // 
            // chkPhase
            // 
            this.chkPhase.AutoSize = true;
            this.chkPhase.Location = new System.Drawing.Point(20, 47);
            this.chkPhase.Name = "chkPhase";
            this.chkPhase.Size = new System.Drawing.Size(56, 17);
            this.chkPhase.TabIndex = 33;
            this.chkPhase.Text = "Phase";
            this.chkPhase.UseVisualStyleBackColor = true;
            // 
            // txtSuffixV2
            // 
            this.txtSuffixV2.Location = new System.Drawing.Point(284, 380);
            this.txtSuffixV2.Name = "txtSuffixV2";
            this.txtSuffixV2.Size = new System.Drawing.Size(73, 20);
            this.txtSuffixV2.TabIndex = 28;
            // 
            // txtPreV2
            // 
            this.txtPreV2.Location = new System.Drawing.Point(205, 380);
            this.txtPreV2.Name = "txtPreV2";
            this.txtPreV2.Size = new System.Drawing.Size(73, 20);
            this.txtPreV2.TabIndex = 27;
            // 
            // txtSuffixV1
            // 
            this.txtSuffixV1.Location = new System.Drawing.Point(284, 354);
            this.txtSuffixV1.Name = "txtSuffixV1";
            this.txtSuffixV1.Size = new System.Drawing.Size(73, 20);
            this.txtSuffixV1.TabIndex = 26;
            // 
            // txtPreV1
            // 
            this.txtPreV1.Location = new System.Drawing.Point(205, 354);
            this.txtPreV1.Name = "txtPreV1";
            this.txtPreV1.Size = new System.Drawing.Size(73, 20);
            this.txtPreV1.TabIndex = 25;
            // 
            // txtSuffixRemark
            // 
            this.txtSuffixRemark.Location = new System.Drawing.Point(257, 328);
            this.txtSuffixRemark.Name = "txtSuffixRemark";
            this.txtSuffixRemark.Size = new System.Drawing.Size(100, 20);
            this.txtSuffixRemark.TabIndex = 24;
            // 
            // txtPreRemark
            // 
            this.txtPreRemark.Location = new System.Drawing.Point(131, 328);
            this.txtPreRemark.Name = "txtPreRemark";
            this.txtPreRemark.Size = new System.Drawing.Size(100, 20);
            this.txtPreRemark.TabIndex = 23;
            // 
            // txtSuffixDateFrom
            // 
            this.txtSuffixDateFrom.Location = new System.Drawing.Point(257, 246);
            this.txtSuffixDateFrom.Name = "txtSuffixDateFrom";
            this.txtSuffixDateFrom.Size = new System.Drawing.Size(100, 20);
            this.txtSuffixDateFrom.TabIndex = 22;
            // 
            // txtPreDateFrom
            // 
            this.txtPreDateFrom.Location = new System.Drawing.Point(131, 246);
            this.txtPreDateFrom.Name = "txtPreDateFrom";
            this.txtPreDateFrom.Size = new System.Drawing.Size(100, 20);
            this.txtPreDateFrom.TabIndex = 21;
            // 
            // txtSuffixRefNo
            // 
            this.txtSuffixRefNo.Location = new System.Drawing.Point(257, 298);
            this.txtSuffixRefNo.Name = "txtSuffixRefNo";
            this.txtSuffixRefNo.Size = new System.Drawing.Size(100, 20);
            this.txtSuffixRefNo.TabIndex = 20;
            // 
            // txtPreRefNo
            // 
            this.txtPreRefNo.Location = new System.Drawing.Point(131, 298);
            this.txtPreRefNo.Name = "txtPreRefNo";
            this.txtPreRefNo.Size = new System.Drawing.Size(100, 20);
            this.txtPreRefNo.TabIndex = 19;
            // 
            // txtSuffixQty
            // 
            this.txtSuffixQty.Location = new System.Drawing.Point(257, 191);
            this.txtSuffixQty.Name = "txtSuffixQty";
            this.txtSuffixQty.Size = new System.Drawing.Size(100, 20);
            this.txtSuffixQty.TabIndex = 18;
            // 
            // txtPreQty
            // 
            this.txtPreQty.Location = new System.Drawing.Point(131, 191);
            this.txtPreQty.Name = "txtPreQty";
            this.txtPreQty.Size = new System.Drawing.Size(100, 20);
            this.txtPreQty.TabIndex = 17;
            // 
            // txtSuffixToEntity
            // 
            this.txtSuffixToEntity.Location = new System.Drawing.Point(257, 163);
            this.txtSuffixToEntity.Name = "txtSuffixToEntity";
            this.txtSuffixToEntity.Size = new System.Drawing.Size(100, 20);
            this.txtSuffixToEntity.TabIndex = 16;
            // 
            // txtPreToEntity
            // 
            this.txtPreToEntity.Location = new System.Drawing.Point(131, 163);
            this.txtPreToEntity.Name = "txtPreToEntity";
            this.txtPreToEntity.Size = new System.Drawing.Size(100, 20);
            this.txtPreToEntity.TabIndex = 15;
            // 
            // txtSuffixFromEntity
            // 
            this.txtSuffixFromEntity.Location = new System.Drawing.Point(257, 131);
            this.txtSuffixFromEntity.Name = "txtSuffixFromEntity";
            this.txtSuffixFromEntity.Size = new System.Drawing.Size(100, 20);
            this.txtSuffixFromEntity.TabIndex = 14;
            // 
            // txtPreFromEntity
            // 
            this.txtPreFromEntity.Location = new System.Drawing.Point(131, 131);
            this.txtPreFromEntity.Name = "txtPreFromEntity";
            this.txtPreFromEntity.Size = new System.Drawing.Size(100, 20);
            this.txtPreFromEntity.TabIndex = 13;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(245, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(33, 13);
            this.label4.TabIndex = 12;
            this.label4.Text = "Suffix";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(135, 21);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(33, 13);
            this.label3.TabIndex = 11;
            this.label3.Text = "Prefix";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 19);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(73, 13);
            this.label2.TabIndex = 10;
            this.label2.Text = "Show / Hide  ";
            // 
            // chkV2
            // 
            this.chkV2.AutoSize = true;
            this.chkV2.Location = new System.Drawing.Point(20, 383);
            this.chkV2.Name = "chkV2";
            this.chkV2.Size = new System.Drawing.Size(39, 17);
            this.chkV2.TabIndex = 7;
            this.chkV2.Text = "V2";
            this.chkV2.UseVisualStyleBackColor = true;
            // 
            // chkV1
            // 
            this.chkV1.AutoSize = true;
            this.chkV1.Location = new System.Drawing.Point(20, 357);
            this.chkV1.Name = "chkV1";
            this.chkV1.Size = new System.Drawing.Size(39, 17);
            this.chkV1.TabIndex = 6;
            this.chkV1.Text = "V1";
            this.chkV1.UseVisualStyleBackColor = true;
            // 
            // chkRemark
            // 
            this.chkRemark.AutoSize = true;
            this.chkRemark.Location = new System.Drawing.Point(20, 331);
            this.chkRemark.Name = "chkRemark";
            this.chkRemark.Size = new System.Drawing.Size(63, 17);
            this.chkRemark.TabIndex = 5;
            this.chkRemark.Text = "Remark";
            this.chkRemark.UseVisualStyleBackColor = true;
            // 
            // chkRefNo
            // 
            this.chkRefNo.AutoSize = true;
            this.chkRefNo.Location = new System.Drawing.Point(20, 300);
            this.chkRefNo.Name = "chkRefNo";
            this.chkRefNo.Size = new System.Drawing.Size(66, 17);
            this.chkRefNo.TabIndex = 4;
            this.chkRefNo.Text = "Ref. No.";
            this.chkRefNo.UseVisualStyleBackColor = true;
            // 
            // chkDateFrom
            // 
            this.chkDateFrom.AutoSize = true;
            this.chkDateFrom.Location = new System.Drawing.Point(20, 249);
            this.chkDateFrom.Name = "chkDateFrom";
            this.chkDateFrom.Size = new System.Drawing.Size(75, 17);
            this.chkDateFrom.TabIndex = 3;
            this.chkDateFrom.Text = "Date From";
            this.chkDateFrom.UseVisualStyleBackColor = true;
            // 
            // chkQuantity
            // 
            this.chkQuantity.AutoSize = true;
            this.chkQuantity.Location = new System.Drawing.Point(20, 194);
            this.chkQuantity.Name = "chkQuantity";
            this.chkQuantity.Size = new System.Drawing.Size(65, 17);
            this.chkQuantity.TabIndex = 2;
            this.chkQuantity.Text = "Quantity";
            this.chkQuantity.UseVisualStyleBackColor = true;
            // 
            // chkToEntity
            // 
            this.chkToEntity.AutoSize = true;
            this.chkToEntity.Location = new System.Drawing.Point(20, 166);
            this.chkToEntity.Name = "chkToEntity";
            this.chkToEntity.Size = new System.Drawing.Size(57, 17);
            this.chkToEntity.TabIndex = 1;
            this.chkToEntity.Text = "To CH";
            this.chkToEntity.UseVisualStyleBackColor = true;
            // 
            // chkFromEntity
            // 
            this.chkFromEntity.AutoSize = true;
            this.chkFromEntity.Location = new System.Drawing.Point(20, 134);
            this.chkFromEntity.Name = "chkFromEntity";
            this.chkFromEntity.Size = new System.Drawing.Size(67, 17);
            this.chkFromEntity.TabIndex = 0;
            this.chkFromEntity.Text = "From CH";
            this.chkFromEntity.UseVisualStyleBackColor = true;
            // 
            // btnOKSelect
            // 
            this.btnOKSelect.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnOKSelect.Location = new System.Drawing.Point(13, 161);
            this.btnOKSelect.Name = "btnOKSelect";
            this.btnOKSelect.Size = new System.Drawing.Size(206, 25);
            this.btnOKSelect.TabIndex = 14;
            this.btnOKSelect.Text = "Select";
            this.btnOKSelect.UseVisualStyleBackColor = true;
            this.btnOKSelect.Click += new System.EventHandler(this.btnOKSelect_Click);
            // 
            // cmdAdd
            // 
            this.cmdAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdAdd.Location = new System.Drawing.Point(13, 130);
            this.cmdAdd.Name = "cmdAdd";
            this.cmdAdd.Size = new System.Drawing.Size(100, 25);
            this.cmdAdd.TabIndex = 9;
            this.cmdAdd.Text = "Add";
            this.cmdAdd.UseVisualStyleBackColor = true;
            this.cmdAdd.Click += new System.EventHandler(this.cmdAdd_Click);
            // 
            // cmdUpdate
            // 
            this.cmdUpdate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdUpdate.Location = new System.Drawing.Point(119, 130);
            this.cmdUpdate.Name = "cmdUpdate";
            this.cmdUpdate.Size = new System.Drawing.Size(100, 25);
            this.cmdUpdate.TabIndex = 10;
            this.cmdUpdate.Text = "Update";
            this.cmdUpdate.UseVisualStyleBackColor = true;
            this.cmdUpdate.Click += new System.EventHandler(this.cmdUpdate_Click);
            // 
            // cmdDelete
            // 
            this.cmdDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdDelete.Location = new System.Drawing.Point(13, 192);
            this.cmdDelete.Name = "cmdDelete";
            this.cmdDelete.Size = new System.Drawing.Size(100, 25);
            this.cmdDelete.TabIndex = 13;
            this.cmdDelete.Text = "Delete";
            this.cmdDelete.UseVisualStyleBackColor = true;
            this.cmdDelete.Click += new System.EventHandler(this.cmdDelete_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdExit.Location = new System.Drawing.Point(119, 192);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(100, 25);
            this.cmdExit.TabIndex = 14;
            this.cmdExit.Text = "Exit";
            this.cmdExit.UseVisualStyleBackColor = true;
            // 
            // txtName
            // 
            this.txtName.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.txtName.Location = new System.Drawing.Point(13, 23);
            this.txtName.MaxLength = 50;
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(206, 22);
            this.txtName.TabIndex = 21;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.Location = new System.Drawing.Point(16, 8);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(71, 13);
            this.label5.TabIndex = 20;
            this.label5.Text = "Setting Name";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.chkReConQty);
            this.splitContainer1.Panel1.Controls.Add(this.txtPreReConQty);
            this.splitContainer1.Panel1.Controls.Add(this.txtSuffixReConQty);
            this.splitContainer1.Panel1.Controls.Add(this.txtSuffixDateTo);
            this.splitContainer1.Panel1.Controls.Add(this.txtItemPrefix);
            this.splitContainer1.Panel1.Controls.Add(this.txtPreDateTo);
            this.splitContainer1.Panel1.Controls.Add(this.chkFromEntity);
            this.splitContainer1.Panel1.Controls.Add(this.chkDateTo);
            this.splitContainer1.Panel1.Controls.Add(this.chkToEntity);
            this.splitContainer1.Panel1.Controls.Add(this.txtV2Name);
            this.splitContainer1.Panel1.Controls.Add(this.chkQuantity);
            this.splitContainer1.Panel1.Controls.Add(this.txtV1Name);
            this.splitContainer1.Panel1.Controls.Add(this.chkDateFrom);
            this.splitContainer1.Panel1.Controls.Add(this.txtItemSuffix);
            this.splitContainer1.Panel1.Controls.Add(this.chkRefNo);
            this.splitContainer1.Panel1.Controls.Add(this.chkRemark);
            this.splitContainer1.Panel1.Controls.Add(this.txtWFSuffix);
            this.splitContainer1.Panel1.Controls.Add(this.chkV1);
            this.splitContainer1.Panel1.Controls.Add(this.txtWFPrefix);
            this.splitContainer1.Panel1.Controls.Add(this.chkV2);
            this.splitContainer1.Panel1.Controls.Add(this.txtPhaseSuffix);
            this.splitContainer1.Panel1.Controls.Add(this.label2);
            this.splitContainer1.Panel1.Controls.Add(this.txtPhasePreFix);
            this.splitContainer1.Panel1.Controls.Add(this.label3);
            this.splitContainer1.Panel1.Controls.Add(this.chkItem);
            this.splitContainer1.Panel1.Controls.Add(this.label4);
            this.splitContainer1.Panel1.Controls.Add(this.chkWF);
            this.splitContainer1.Panel1.Controls.Add(this.txtPreFromEntity);
            this.splitContainer1.Panel1.Controls.Add(this.chkPhase);
            this.splitContainer1.Panel1.Controls.Add(this.txtSuffixFromEntity);
            this.splitContainer1.Panel1.Controls.Add(this.txtSuffixV2);
            this.splitContainer1.Panel1.Controls.Add(this.txtPreToEntity);
            this.splitContainer1.Panel1.Controls.Add(this.txtPreV2);
            this.splitContainer1.Panel1.Controls.Add(this.txtSuffixToEntity);
            this.splitContainer1.Panel1.Controls.Add(this.txtSuffixV1);
            this.splitContainer1.Panel1.Controls.Add(this.txtPreQty);
            this.splitContainer1.Panel1.Controls.Add(this.txtPreV1);
            this.splitContainer1.Panel1.Controls.Add(this.txtSuffixQty);
            this.splitContainer1.Panel1.Controls.Add(this.txtSuffixRemark);
            this.splitContainer1.Panel1.Controls.Add(this.txtPreRefNo);
            this.splitContainer1.Panel1.Controls.Add(this.txtPreRemark);
            this.splitContainer1.Panel1.Controls.Add(this.txtSuffixRefNo);
            this.splitContainer1.Panel1.Controls.Add(this.txtSuffixDateFrom);
            this.splitContainer1.Panel1.Controls.Add(this.txtPreDateFrom);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(618, 430);
            this.splitContainer1.SplitterDistance = 380;
            this.splitContainer1.TabIndex = 22;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.TV);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.txtName);
            this.splitContainer2.Panel2.Controls.Add(this.cmdExit);
            this.splitContainer2.Panel2.Controls.Add(this.cmdAdd);
            this.splitContainer2.Panel2.Controls.Add(this.cmbPatternStyle);
            this.splitContainer2.Panel2.Controls.Add(this.btnOKSelect);
            this.splitContainer2.Panel2.Controls.Add(this.label5);
            this.splitContainer2.Panel2.Controls.Add(this.cmdUpdate);
            this.splitContainer2.Panel2.Controls.Add(this.label1);
            this.splitContainer2.Panel2.Controls.Add(this.chkShowStructure);
            this.splitContainer2.Panel2.Controls.Add(this.cmdDelete);
            this.splitContainer2.Size = new System.Drawing.Size(234, 430);
            this.splitContainer2.SplitterDistance = 200;
            this.splitContainer2.TabIndex = 23;
            // 
            // TV
            // 
            this.TV.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.TV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TV.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TV.HideSelection = false;
            this.TV.Location = new System.Drawing.Point(0, 0);
            this.TV.Name = "TV";
            this.TV.Size = new System.Drawing.Size(232, 198);
            this.TV.TabIndex = 104;
            this.TV.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_AfterSelect);
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(5, 5);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.lblTitle);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer1);
            this.splitContainer3.Size = new System.Drawing.Size(618, 474);
            this.splitContainer3.SplitterDistance = 40;
            this.splitContainer3.TabIndex = 23;
            // 
            // chkReConQty
            // 
            this.chkReConQty.AutoSize = true;
            this.chkReConQty.Location = new System.Drawing.Point(20, 220);
            this.chkReConQty.Name = "chkReConQty";
            this.chkReConQty.Size = new System.Drawing.Size(78, 17);
            this.chkReConQty.TabIndex = 49;
            this.chkReConQty.Text = "ReCon Qty";
            this.chkReConQty.UseVisualStyleBackColor = true;
            // 
            // txtPreReConQty
            // 
            this.txtPreReConQty.Location = new System.Drawing.Point(131, 217);
            this.txtPreReConQty.Name = "txtPreReConQty";
            this.txtPreReConQty.Size = new System.Drawing.Size(100, 20);
            this.txtPreReConQty.TabIndex = 50;
            // 
            // txtSuffixReConQty
            // 
            this.txtSuffixReConQty.Location = new System.Drawing.Point(257, 217);
            this.txtSuffixReConQty.Name = "txtSuffixReConQty";
            this.txtSuffixReConQty.Size = new System.Drawing.Size(100, 20);
            this.txtSuffixReConQty.TabIndex = 51;
            // 
            // frmRepStripChartSetting
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(628, 484);
            this.Controls.Add(this.splitContainer3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmRepStripChartSetting";
            this.Padding = new System.Windows.Forms.Padding(5);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Strip Chart Setting";
            this.Load += new System.EventHandler(this.frmStripChartSetting_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.ComboBox cmbPatternStyle;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.CheckBox chkShowStructure;
        private System.Windows.Forms.TextBox txtSuffixV2;
        private System.Windows.Forms.TextBox txtPreV2;
        private System.Windows.Forms.TextBox txtSuffixV1;
        private System.Windows.Forms.TextBox txtPreV1;
        private System.Windows.Forms.TextBox txtSuffixRemark;
        private System.Windows.Forms.TextBox txtPreRemark;
        private System.Windows.Forms.TextBox txtSuffixDateFrom;
        private System.Windows.Forms.TextBox txtPreDateFrom;
        private System.Windows.Forms.TextBox txtSuffixRefNo;
        private System.Windows.Forms.TextBox txtPreRefNo;
        private System.Windows.Forms.TextBox txtSuffixQty;
        private System.Windows.Forms.TextBox txtPreQty;
        private System.Windows.Forms.TextBox txtSuffixToEntity;
        private System.Windows.Forms.TextBox txtPreToEntity;
        private System.Windows.Forms.TextBox txtSuffixFromEntity;
        private System.Windows.Forms.TextBox txtPreFromEntity;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.CheckBox chkV2;
        private System.Windows.Forms.CheckBox chkV1;
        private System.Windows.Forms.CheckBox chkRemark;
        private System.Windows.Forms.CheckBox chkRefNo;
        private System.Windows.Forms.CheckBox chkDateFrom;
        private System.Windows.Forms.CheckBox chkQuantity;
        private System.Windows.Forms.CheckBox chkToEntity;
        private System.Windows.Forms.CheckBox chkFromEntity;
        private System.Windows.Forms.Button cmdAdd;
        private System.Windows.Forms.Button cmdUpdate;
        private System.Windows.Forms.Button cmdExit;
        private System.Windows.Forms.Button cmdDelete;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnOKSelect;
        private System.Windows.Forms.TextBox txtItemSuffix;
        private System.Windows.Forms.TextBox txtItemPrefix;
        private System.Windows.Forms.TextBox txtWFSuffix;
        private System.Windows.Forms.TextBox txtWFPrefix;
        private System.Windows.Forms.TextBox txtPhaseSuffix;
        private System.Windows.Forms.TextBox txtPhasePreFix;
        private System.Windows.Forms.CheckBox chkItem;
        private System.Windows.Forms.CheckBox chkWF;
        private System.Windows.Forms.CheckBox chkPhase;
        private System.Windows.Forms.TextBox txtV2Name;
        private System.Windows.Forms.TextBox txtV1Name;
        private System.Windows.Forms.TextBox txtSuffixDateTo;
        private System.Windows.Forms.TextBox txtPreDateTo;
        private System.Windows.Forms.CheckBox chkDateTo;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.CheckBox chkReConQty;
        private System.Windows.Forms.TextBox txtPreReConQty;
        private System.Windows.Forms.TextBox txtSuffixReConQty;
    }
}
