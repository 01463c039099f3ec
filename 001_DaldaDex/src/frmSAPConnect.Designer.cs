namespace DaldaDex
{
    partial class frmSAPConnect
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSAPConnect));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnUnSelAll = new System.Windows.Forms.Button();
            this.btnSelAll = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.txtProjectCode = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtSearchKey = new System.Windows.Forms.TextBox();
            this.rbtnEmployee = new System.Windows.Forms.RadioButton();
            this.rbtnVendor = new System.Windows.Forms.RadioButton();
            this.btnConnect = new System.Windows.Forms.Button();
            this.btnPrjExit = new System.Windows.Forms.Button();
            this.TVSAP = new System.Windows.Forms.TreeView();
            this.TVCQ = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabFromSAP = new System.Windows.Forms.TabPage();
            this.tabVendorByCode = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.TVVendorRP = new System.Windows.Forms.TreeView();
            this.label5 = new System.Windows.Forms.Label();
            this.btnVendorByCodeExit = new System.Windows.Forms.Button();
            this.label3 = new System.Windows.Forms.Label();
            this.btnVendorByCodeSave = new System.Windows.Forms.Button();
            this.txtVendorByCodePrjCode = new System.Windows.Forms.TextBox();
            this.tabSS = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.TVSS = new System.Windows.Forms.TreeView();
            this.label6 = new System.Windows.Forms.Label();
            this.TVSSAll = new System.Windows.Forms.TreeView();
            this.label7 = new System.Windows.Forms.Label();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.btnRPSSWrite = new System.Windows.Forms.Button();
            this.btnSSAdd = new System.Windows.Forms.Button();
            this.btnSSMoveDown = new System.Windows.Forms.Button();
            this.btnSSDel = new System.Windows.Forms.Button();
            this.btnSSMoveUp = new System.Windows.Forms.Button();
            this.TVSSSel = new System.Windows.Forms.TreeView();
            this.label8 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.TC.SuspendLayout();
            this.tabFromSAP.SuspendLayout();
            this.tabVendorByCode.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.tabSS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.TVCQ);
            this.splitContainer1.Panel2.Controls.Add(this.label4);
            this.splitContainer1.Size = new System.Drawing.Size(907, 535);
            this.splitContainer1.SplitterDistance = 494;
            this.splitContainer1.TabIndex = 0;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.btnUnSelAll);
            this.splitContainer2.Panel1.Controls.Add(this.btnSelAll);
            this.splitContainer2.Panel1.Controls.Add(this.btnAdd);
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            this.splitContainer2.Panel1.Controls.Add(this.txtProjectCode);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            this.splitContainer2.Panel1.Controls.Add(this.txtSearchKey);
            this.splitContainer2.Panel1.Controls.Add(this.rbtnEmployee);
            this.splitContainer2.Panel1.Controls.Add(this.rbtnVendor);
            this.splitContainer2.Panel1.Controls.Add(this.btnConnect);
            this.splitContainer2.Panel1.Controls.Add(this.btnPrjExit);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.TVSAP);
            this.splitContainer2.Size = new System.Drawing.Size(494, 535);
            this.splitContainer2.SplitterDistance = 165;
            this.splitContainer2.TabIndex = 0;
            // 
            // btnUnSelAll
            // 
            this.btnUnSelAll.Location = new System.Drawing.Point(235, 115);
            this.btnUnSelAll.Name = "btnUnSelAll";
            this.btnUnSelAll.Size = new System.Drawing.Size(218, 31);
            this.btnUnSelAll.TabIndex = 48;
            this.btnUnSelAll.Text = "UnSelect All";
            this.btnUnSelAll.UseVisualStyleBackColor = true;
            this.btnUnSelAll.Click += new System.EventHandler(this.btnUnSelAll_Click);
            // 
            // btnSelAll
            // 
            this.btnSelAll.Location = new System.Drawing.Point(11, 115);
            this.btnSelAll.Name = "btnSelAll";
            this.btnSelAll.Size = new System.Drawing.Size(218, 31);
            this.btnSelAll.TabIndex = 47;
            this.btnSelAll.Text = "Select All";
            this.btnSelAll.UseVisualStyleBackColor = true;
            this.btnSelAll.Click += new System.EventHandler(this.btnSelAll_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.Location = new System.Drawing.Point(235, 78);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(106, 31);
            this.btnAdd.TabIndex = 46;
            this.btnAdd.Text = "Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(14, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(68, 13);
            this.label2.TabIndex = 45;
            this.label2.Text = "Project Code";
            // 
            // txtProjectCode
            // 
            this.txtProjectCode.Location = new System.Drawing.Point(11, 21);
            this.txtProjectCode.Name = "txtProjectCode";
            this.txtProjectCode.Size = new System.Drawing.Size(218, 20);
            this.txtProjectCode.TabIndex = 44;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(238, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 13);
            this.label1.TabIndex = 43;
            this.label1.Text = "Search Key";
            // 
            // txtSearchKey
            // 
            this.txtSearchKey.Location = new System.Drawing.Point(235, 21);
            this.txtSearchKey.Name = "txtSearchKey";
            this.txtSearchKey.Size = new System.Drawing.Size(218, 20);
            this.txtSearchKey.TabIndex = 42;
            // 
            // rbtnEmployee
            // 
            this.rbtnEmployee.AutoSize = true;
            this.rbtnEmployee.Checked = true;
            this.rbtnEmployee.Location = new System.Drawing.Point(87, 47);
            this.rbtnEmployee.Name = "rbtnEmployee";
            this.rbtnEmployee.Size = new System.Drawing.Size(71, 17);
            this.rbtnEmployee.TabIndex = 41;
            this.rbtnEmployee.TabStop = true;
            this.rbtnEmployee.Text = "Employee";
            this.rbtnEmployee.UseVisualStyleBackColor = true;
            this.rbtnEmployee.CheckedChanged += new System.EventHandler(this.rbtnEmployee_CheckedChanged);
            // 
            // rbtnVendor
            // 
            this.rbtnVendor.AutoSize = true;
            this.rbtnVendor.Location = new System.Drawing.Point(11, 47);
            this.rbtnVendor.Name = "rbtnVendor";
            this.rbtnVendor.Size = new System.Drawing.Size(59, 17);
            this.rbtnVendor.TabIndex = 40;
            this.rbtnVendor.Text = "Vendor";
            this.rbtnVendor.UseVisualStyleBackColor = true;
            this.rbtnVendor.CheckedChanged += new System.EventHandler(this.rbtnVendor_CheckedChanged);
            // 
            // btnConnect
            // 
            this.btnConnect.Location = new System.Drawing.Point(11, 78);
            this.btnConnect.Name = "btnConnect";
            this.btnConnect.Size = new System.Drawing.Size(218, 31);
            this.btnConnect.TabIndex = 38;
            this.btnConnect.Text = "Connect To SAP Server";
            this.btnConnect.UseVisualStyleBackColor = true;
            this.btnConnect.Click += new System.EventHandler(this.btnConnect_Click);
            // 
            // btnPrjExit
            // 
            this.btnPrjExit.Location = new System.Drawing.Point(347, 78);
            this.btnPrjExit.Name = "btnPrjExit";
            this.btnPrjExit.Size = new System.Drawing.Size(106, 31);
            this.btnPrjExit.TabIndex = 39;
            this.btnPrjExit.Text = "Exit";
            this.btnPrjExit.UseVisualStyleBackColor = true;
            this.btnPrjExit.Click += new System.EventHandler(this.btnPrjExit_Click);
            // 
            // TVSAP
            // 
            this.TVSAP.CheckBoxes = true;
            this.TVSAP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVSAP.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVSAP.HideSelection = false;
            this.TVSAP.Location = new System.Drawing.Point(0, 0);
            this.TVSAP.Name = "TVSAP";
            this.TVSAP.Size = new System.Drawing.Size(492, 364);
            this.TVSAP.TabIndex = 64;
            this.TVSAP.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TVEmpSAP_DrawNode);
            // 
            // TVCQ
            // 
            this.TVCQ.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVCQ.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVCQ.HideSelection = false;
            this.TVCQ.Location = new System.Drawing.Point(0, 30);
            this.TVCQ.Name = "TVCQ";
            this.TVCQ.Size = new System.Drawing.Size(407, 503);
            this.TVCQ.TabIndex = 65;
            this.TVCQ.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TVEmpSAP_DrawNode);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(5);
            this.label4.Size = new System.Drawing.Size(407, 30);
            this.label4.TabIndex = 87;
            this.label4.Text = "Project Resource Processors";
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabFromSAP);
            this.TC.Controls.Add(this.tabVendorByCode);
            this.TC.Controls.Add(this.tabSS);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(921, 567);
            this.TC.TabIndex = 1;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabFromSAP
            // 
            this.tabFromSAP.Controls.Add(this.splitContainer1);
            this.tabFromSAP.Location = new System.Drawing.Point(4, 22);
            this.tabFromSAP.Name = "tabFromSAP";
            this.tabFromSAP.Padding = new System.Windows.Forms.Padding(3);
            this.tabFromSAP.Size = new System.Drawing.Size(913, 541);
            this.tabFromSAP.TabIndex = 0;
            this.tabFromSAP.Text = "From SAP";
            this.tabFromSAP.UseVisualStyleBackColor = true;
            // 
            // tabVendorByCode
            // 
            this.tabVendorByCode.Controls.Add(this.splitContainer6);
            this.tabVendorByCode.Location = new System.Drawing.Point(4, 22);
            this.tabVendorByCode.Name = "tabVendorByCode";
            this.tabVendorByCode.Size = new System.Drawing.Size(913, 541);
            this.tabVendorByCode.TabIndex = 2;
            this.tabVendorByCode.Text = "Vendor By Project Code";
            this.tabVendorByCode.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.TVVendorRP);
            this.splitContainer6.Panel1.Controls.Add(this.label5);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.btnVendorByCodeExit);
            this.splitContainer6.Panel2.Controls.Add(this.label3);
            this.splitContainer6.Panel2.Controls.Add(this.btnVendorByCodeSave);
            this.splitContainer6.Panel2.Controls.Add(this.txtVendorByCodePrjCode);
            this.splitContainer6.Size = new System.Drawing.Size(913, 541);
            this.splitContainer6.SplitterDistance = 294;
            this.splitContainer6.TabIndex = 0;
            // 
            // TVVendorRP
            // 
            this.TVVendorRP.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVVendorRP.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVVendorRP.HideSelection = false;
            this.TVVendorRP.Location = new System.Drawing.Point(0, 30);
            this.TVVendorRP.Name = "TVVendorRP";
            this.TVVendorRP.Size = new System.Drawing.Size(292, 509);
            this.TVVendorRP.TabIndex = 66;
            this.TVVendorRP.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TVEmpSAP_DrawNode);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(5);
            this.label5.Size = new System.Drawing.Size(292, 30);
            this.label5.TabIndex = 88;
            this.label5.Text = "SAP Vendors";
            // 
            // btnVendorByCodeExit
            // 
            this.btnVendorByCodeExit.Location = new System.Drawing.Point(430, 18);
            this.btnVendorByCodeExit.Name = "btnVendorByCodeExit";
            this.btnVendorByCodeExit.Size = new System.Drawing.Size(109, 31);
            this.btnVendorByCodeExit.TabIndex = 48;
            this.btnVendorByCodeExit.Text = "Exit";
            this.btnVendorByCodeExit.UseVisualStyleBackColor = true;
            this.btnVendorByCodeExit.Click += new System.EventHandler(this.btnVendorByCodeExit_Click);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(13, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(68, 13);
            this.label3.TabIndex = 50;
            this.label3.Text = "Project Code";
            // 
            // btnVendorByCodeSave
            // 
            this.btnVendorByCodeSave.Location = new System.Drawing.Point(306, 18);
            this.btnVendorByCodeSave.Name = "btnVendorByCodeSave";
            this.btnVendorByCodeSave.Size = new System.Drawing.Size(118, 31);
            this.btnVendorByCodeSave.TabIndex = 47;
            this.btnVendorByCodeSave.Text = "Save";
            this.btnVendorByCodeSave.UseVisualStyleBackColor = true;
            this.btnVendorByCodeSave.Click += new System.EventHandler(this.btnVendorByCodeSave_Click);
            // 
            // txtVendorByCodePrjCode
            // 
            this.txtVendorByCodePrjCode.Location = new System.Drawing.Point(82, 24);
            this.txtVendorByCodePrjCode.Name = "txtVendorByCodePrjCode";
            this.txtVendorByCodePrjCode.Size = new System.Drawing.Size(218, 20);
            this.txtVendorByCodePrjCode.TabIndex = 49;
            // 
            // tabSS
            // 
            this.tabSS.Controls.Add(this.splitContainer3);
            this.tabSS.Location = new System.Drawing.Point(4, 22);
            this.tabSS.Name = "tabSS";
            this.tabSS.Padding = new System.Windows.Forms.Padding(3);
            this.tabSS.Size = new System.Drawing.Size(913, 541);
            this.tabSS.TabIndex = 1;
            this.tabSS.Text = "Subsets";
            this.tabSS.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer4);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer5);
            this.splitContainer3.Size = new System.Drawing.Size(907, 535);
            this.splitContainer3.SplitterDistance = 524;
            this.splitContainer3.TabIndex = 0;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.TVSS);
            this.splitContainer4.Panel1.Controls.Add(this.label6);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.TVSSAll);
            this.splitContainer4.Panel2.Controls.Add(this.label7);
            this.splitContainer4.Size = new System.Drawing.Size(524, 535);
            this.splitContainer4.SplitterDistance = 246;
            this.splitContainer4.TabIndex = 0;
            // 
            // TVSS
            // 
            this.TVSS.CheckBoxes = true;
            this.TVSS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVSS.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVSS.HideSelection = false;
            this.TVSS.Location = new System.Drawing.Point(0, 30);
            this.TVSS.Name = "TVSS";
            this.TVSS.Size = new System.Drawing.Size(244, 503);
            this.TVSS.TabIndex = 90;
            this.TVSS.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TVEmpSAP_DrawNode);
            this.TVSS.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSS_AfterSelect);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(5);
            this.label6.Size = new System.Drawing.Size(244, 30);
            this.label6.TabIndex = 89;
            this.label6.Text = "Subsets";
            // 
            // TVSSAll
            // 
            this.TVSSAll.CheckBoxes = true;
            this.TVSSAll.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVSSAll.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVSSAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVSSAll.HideSelection = false;
            this.TVSSAll.Location = new System.Drawing.Point(0, 30);
            this.TVSSAll.Name = "TVSSAll";
            this.TVSSAll.Size = new System.Drawing.Size(272, 503);
            this.TVSSAll.TabIndex = 56;
            this.TVSSAll.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TVEmpSAP_DrawNode);
            this.TVSSAll.DoubleClick += new System.EventHandler(this.TVSSAll_DoubleClick);
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(5);
            this.label7.Size = new System.Drawing.Size(272, 30);
            this.label7.TabIndex = 90;
            this.label7.Text = "Project Resource Processors";
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.btnRPSSWrite);
            this.splitContainer5.Panel1.Controls.Add(this.btnSSAdd);
            this.splitContainer5.Panel1.Controls.Add(this.btnSSMoveDown);
            this.splitContainer5.Panel1.Controls.Add(this.btnSSDel);
            this.splitContainer5.Panel1.Controls.Add(this.btnSSMoveUp);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.TVSSSel);
            this.splitContainer5.Panel2.Controls.Add(this.label8);
            this.splitContainer5.Size = new System.Drawing.Size(379, 535);
            this.splitContainer5.SplitterDistance = 105;
            this.splitContainer5.TabIndex = 0;
            // 
            // btnRPSSWrite
            // 
            this.btnRPSSWrite.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnRPSSWrite.Location = new System.Drawing.Point(16, 254);
            this.btnRPSSWrite.Name = "btnRPSSWrite";
            this.btnRPSSWrite.Size = new System.Drawing.Size(70, 25);
            this.btnRPSSWrite.TabIndex = 73;
            this.btnRPSSWrite.Text = "Write";
            this.btnRPSSWrite.UseVisualStyleBackColor = true;
            this.btnRPSSWrite.Click += new System.EventHandler(this.btnRPSSWrite_Click);
            // 
            // btnSSAdd
            // 
            this.btnSSAdd.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSSAdd.Location = new System.Drawing.Point(16, 29);
            this.btnSSAdd.Name = "btnSSAdd";
            this.btnSSAdd.Size = new System.Drawing.Size(70, 25);
            this.btnSSAdd.TabIndex = 61;
            this.btnSSAdd.Text = ">";
            this.btnSSAdd.UseVisualStyleBackColor = true;
            this.btnSSAdd.Click += new System.EventHandler(this.btnSSAdd_Click);
            // 
            // btnSSMoveDown
            // 
            this.btnSSMoveDown.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSSMoveDown.Location = new System.Drawing.Point(16, 142);
            this.btnSSMoveDown.Name = "btnSSMoveDown";
            this.btnSSMoveDown.Size = new System.Drawing.Size(70, 25);
            this.btnSSMoveDown.TabIndex = 63;
            this.btnSSMoveDown.Text = "\\/";
            this.btnSSMoveDown.UseVisualStyleBackColor = true;
            this.btnSSMoveDown.Click += new System.EventHandler(this.btnSSMoveDown_Click);
            // 
            // btnSSDel
            // 
            this.btnSSDel.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSSDel.Location = new System.Drawing.Point(16, 59);
            this.btnSSDel.Name = "btnSSDel";
            this.btnSSDel.Size = new System.Drawing.Size(70, 25);
            this.btnSSDel.TabIndex = 64;
            this.btnSSDel.Text = "<";
            this.btnSSDel.UseVisualStyleBackColor = true;
            this.btnSSDel.Click += new System.EventHandler(this.btnSSDel_Click);
            // 
            // btnSSMoveUp
            // 
            this.btnSSMoveUp.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSSMoveUp.Location = new System.Drawing.Point(16, 110);
            this.btnSSMoveUp.Name = "btnSSMoveUp";
            this.btnSSMoveUp.Size = new System.Drawing.Size(70, 25);
            this.btnSSMoveUp.TabIndex = 62;
            this.btnSSMoveUp.Text = "/\\";
            this.btnSSMoveUp.UseVisualStyleBackColor = true;
            this.btnSSMoveUp.Click += new System.EventHandler(this.btnSSMoveUp_Click);
            // 
            // TVSSSel
            // 
            this.TVSSSel.CheckBoxes = true;
            this.TVSSSel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVSSSel.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVSSSel.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVSSSel.HideSelection = false;
            this.TVSSSel.Location = new System.Drawing.Point(0, 30);
            this.TVSSSel.Name = "TVSSSel";
            this.TVSSSel.Size = new System.Drawing.Size(268, 503);
            this.TVSSSel.TabIndex = 63;
            this.TVSSSel.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TVEmpSAP_DrawNode);
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(5);
            this.label8.Size = new System.Drawing.Size(268, 30);
            this.label8.TabIndex = 91;
            this.label8.Text = "Subset Members";
            // 
            // frmSAPConnect
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(921, 567);
            this.Controls.Add(this.TC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSAPConnect";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "SAP";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmSAPConnect_FormClosing);
            this.Load += new System.EventHandler(this.frmSAPConnect_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.TC.ResumeLayout(false);
            this.tabFromSAP.ResumeLayout(false);
            this.tabVendorByCode.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            this.splitContainer6.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.tabSS.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btnConnect;
        private System.Windows.Forms.Button btnPrjExit;
        private System.Windows.Forms.TreeView TVSAP;
        private System.Windows.Forms.RadioButton rbtnEmployee;
        private System.Windows.Forms.RadioButton rbtnVendor;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtSearchKey;
        private System.Windows.Forms.TreeView TVCQ;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox txtProjectCode;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabFromSAP;
        private System.Windows.Forms.TabPage tabSS;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.TreeView TVSSAll;
        private System.Windows.Forms.Button btnSSAdd;
        private System.Windows.Forms.Button btnSSMoveDown;
        private System.Windows.Forms.Button btnSSDel;
        private System.Windows.Forms.Button btnSSMoveUp;
        private System.Windows.Forms.TreeView TVSSSel;
        private System.Windows.Forms.TabPage tabVendorByCode;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.TreeView TVVendorRP;
        private System.Windows.Forms.Button btnVendorByCodeExit;
        private System.Windows.Forms.Button btnVendorByCodeSave;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtVendorByCodePrjCode;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Button btnUnSelAll;
        private System.Windows.Forms.Button btnSelAll;
        private System.Windows.Forms.Button btnRPSSWrite;
        private System.Windows.Forms.TreeView TVSS;
    }
}
