namespace DaldaDex
{
    partial class frmPTMRT_ProcAssign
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTMRT_ProcAssign));
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnMachAllocSaveSS = new System.Windows.Forms.Button();
            this.lblProcessor = new System.Windows.Forms.Label();
            this.lblRP = new System.Windows.Forms.Label();
            this.btnMachAllocateShowAll = new System.Windows.Forms.Button();
            this.btnMachAllocateReturned = new System.Windows.Forms.Button();
            this.btnAllocate = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.btnMachAllocateDatePre = new System.Windows.Forms.Button();
            this.btnMachAllocateDateNext = new System.Windows.Forms.Button();
            this.txtMachAllocateDate = new System.Windows.Forms.TextBox();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.CalMachAllocate = new System.Windows.Forms.MonthCalendar();
            this.TVMachAllocateSup = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.TVMachAllocateMach = new System.Windows.Forms.TreeView();
            this.lbl2 = new System.Windows.Forms.Label();
            this.SpShMachAllocate = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabTracking = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.btnTrackingShow = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnTrackingDatePre = new System.Windows.Forms.Button();
            this.btnTrackingDateNext = new System.Windows.Forms.Button();
            this.txtTrackingDate = new System.Windows.Forms.TextBox();
            this.CalTracking = new System.Windows.Forms.MonthCalendar();
            this.SpShTracking = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabMachAllocate = new System.Windows.Forms.TabPage();
            this.tabHistory = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.TVHistorySup = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.TVHistoryMach = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.SpShHistory = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabDiesel = new System.Windows.Forms.TabPage();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.lblRes = new System.Windows.Forms.Label();
            this.btnDieselShow = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.button2 = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.textBox1 = new System.Windows.Forms.TextBox();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.TVMachinerySS = new System.Windows.Forms.TreeView();
            this.label6 = new System.Windows.Forms.Label();
            this.monthCalendar1 = new System.Windows.Forms.MonthCalendar();
            this.SpShDiesel = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.TC.SuspendLayout();
            this.tabTracking.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabMachAllocate.SuspendLayout();
            this.tabHistory.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.tabDiesel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            this.SuspendLayout();
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnMachAllocSaveSS);
            this.splitContainer1.Panel1.Controls.Add(this.lblProcessor);
            this.splitContainer1.Panel1.Controls.Add(this.lblRP);
            this.splitContainer1.Panel1.Controls.Add(this.btnMachAllocateShowAll);
            this.splitContainer1.Panel1.Controls.Add(this.btnMachAllocateReturned);
            this.splitContainer1.Panel1.Controls.Add(this.btnAllocate);
            this.splitContainer1.Panel1.Controls.Add(this.label19);
            this.splitContainer1.Panel1.Controls.Add(this.btnMachAllocateDatePre);
            this.splitContainer1.Panel1.Controls.Add(this.btnMachAllocateDateNext);
            this.splitContainer1.Panel1.Controls.Add(this.txtMachAllocateDate);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(1134, 558);
            this.splitContainer1.SplitterDistance = 60;
            this.splitContainer1.TabIndex = 0;
            // 
            // btnMachAllocSaveSS
            // 
            this.btnMachAllocSaveSS.Location = new System.Drawing.Point(941, 30);
            this.btnMachAllocSaveSS.Name = "btnMachAllocSaveSS";
            this.btnMachAllocSaveSS.Size = new System.Drawing.Size(100, 23);
            this.btnMachAllocSaveSS.TabIndex = 422;
            this.btnMachAllocSaveSS.Text = "Save SubSet";
            this.btnMachAllocSaveSS.UseVisualStyleBackColor = true;
            this.btnMachAllocSaveSS.Click += new System.EventHandler(this.btnMachAllocSaveSS_Click);
            // 
            // lblProcessor
            // 
            this.lblProcessor.BackColor = System.Drawing.Color.White;
            this.lblProcessor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblProcessor.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblProcessor.Location = new System.Drawing.Point(768, 30);
            this.lblProcessor.Name = "lblProcessor";
            this.lblProcessor.Size = new System.Drawing.Size(167, 25);
            this.lblProcessor.TabIndex = 421;
            this.lblProcessor.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblProcessor.Click += new System.EventHandler(this.lblProcessor_Click);
            // 
            // lblRP
            // 
            this.lblRP.AutoSize = true;
            this.lblRP.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRP.Location = new System.Drawing.Point(771, 13);
            this.lblRP.Name = "lblRP";
            this.lblRP.Size = new System.Drawing.Size(118, 16);
            this.lblRP.TabIndex = 420;
            this.lblRP.Text = "Processor Sub Set";
            this.lblRP.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // btnMachAllocateShowAll
            // 
            this.btnMachAllocateShowAll.Location = new System.Drawing.Point(662, 32);
            this.btnMachAllocateShowAll.Name = "btnMachAllocateShowAll";
            this.btnMachAllocateShowAll.Size = new System.Drawing.Size(100, 23);
            this.btnMachAllocateShowAll.TabIndex = 419;
            this.btnMachAllocateShowAll.Text = "Show All";
            this.btnMachAllocateShowAll.UseVisualStyleBackColor = true;
            this.btnMachAllocateShowAll.Click += new System.EventHandler(this.btnMachAllocateShowAll_Click);
            // 
            // btnMachAllocateReturned
            // 
            this.btnMachAllocateReturned.Location = new System.Drawing.Point(410, 19);
            this.btnMachAllocateReturned.Name = "btnMachAllocateReturned";
            this.btnMachAllocateReturned.Size = new System.Drawing.Size(100, 23);
            this.btnMachAllocateReturned.TabIndex = 418;
            this.btnMachAllocateReturned.Text = "Returned";
            this.btnMachAllocateReturned.UseVisualStyleBackColor = true;
            this.btnMachAllocateReturned.Click += new System.EventHandler(this.btnMachAllocateReturned_Click);
            // 
            // btnAllocate
            // 
            this.btnAllocate.Location = new System.Drawing.Point(304, 19);
            this.btnAllocate.Name = "btnAllocate";
            this.btnAllocate.Size = new System.Drawing.Size(100, 23);
            this.btnAllocate.TabIndex = 417;
            this.btnAllocate.Text = "Allocate";
            this.btnAllocate.UseVisualStyleBackColor = true;
            this.btnAllocate.Click += new System.EventHandler(this.btnMachAllocate_Click);
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(60, 3);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(35, 16);
            this.label19.TabIndex = 416;
            this.label19.Text = "Date";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnMachAllocateDatePre
            // 
            this.btnMachAllocateDatePre.Location = new System.Drawing.Point(16, 21);
            this.btnMachAllocateDatePre.Name = "btnMachAllocateDatePre";
            this.btnMachAllocateDatePre.Size = new System.Drawing.Size(35, 23);
            this.btnMachAllocateDatePre.TabIndex = 414;
            this.btnMachAllocateDatePre.Text = "<";
            this.btnMachAllocateDatePre.UseVisualStyleBackColor = true;
            this.btnMachAllocateDatePre.Click += new System.EventHandler(this.btnMachAllocateDatePre_Click);
            // 
            // btnMachAllocateDateNext
            // 
            this.btnMachAllocateDateNext.Location = new System.Drawing.Point(193, 20);
            this.btnMachAllocateDateNext.Name = "btnMachAllocateDateNext";
            this.btnMachAllocateDateNext.Size = new System.Drawing.Size(35, 23);
            this.btnMachAllocateDateNext.TabIndex = 415;
            this.btnMachAllocateDateNext.Text = ">";
            this.btnMachAllocateDateNext.UseVisualStyleBackColor = true;
            this.btnMachAllocateDateNext.Click += new System.EventHandler(this.btnMachAllocateDateNext_Click);
            // 
            // txtMachAllocateDate
            // 
            this.txtMachAllocateDate.Location = new System.Drawing.Point(57, 22);
            this.txtMachAllocateDate.Name = "txtMachAllocateDate";
            this.txtMachAllocateDate.Size = new System.Drawing.Size(130, 20);
            this.txtMachAllocateDate.TabIndex = 413;
            this.txtMachAllocateDate.DoubleClick += new System.EventHandler(this.txtMachAllocateDate_DoubleClick);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.CalMachAllocate);
            this.splitContainer2.Panel1.Controls.Add(this.TVMachAllocateSup);
            this.splitContainer2.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer2.Size = new System.Drawing.Size(1134, 494);
            this.splitContainer2.SplitterDistance = 300;
            this.splitContainer2.TabIndex = 0;
            // 
            // CalMachAllocate
            // 
            this.CalMachAllocate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalMachAllocate.Location = new System.Drawing.Point(36, 88);
            this.CalMachAllocate.Name = "CalMachAllocate";
            this.CalMachAllocate.TabIndex = 283;
            this.CalMachAllocate.Visible = false;
            this.CalMachAllocate.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalMachAllocate_DateSelected);
            // 
            // TVMachAllocateSup
            // 
            this.TVMachAllocateSup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVMachAllocateSup.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVMachAllocateSup.HideSelection = false;
            this.TVMachAllocateSup.Location = new System.Drawing.Point(0, 28);
            this.TVMachAllocateSup.Name = "TVMachAllocateSup";
            this.TVMachAllocateSup.Size = new System.Drawing.Size(298, 464);
            this.TVMachAllocateSup.TabIndex = 287;
            this.TVMachAllocateSup.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVMachAllocateSup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVMachAllocateSup_AfterSelect);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.label1.Size = new System.Drawing.Size(298, 28);
            this.label1.TabIndex = 286;
            this.label1.Text = "Supervisor";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.TVMachAllocateMach);
            this.splitContainer4.Panel1.Controls.Add(this.lbl2);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.SpShMachAllocate);
            this.splitContainer4.Size = new System.Drawing.Size(830, 494);
            this.splitContainer4.SplitterDistance = 354;
            this.splitContainer4.TabIndex = 285;
            // 
            // TVMachAllocateMach
            // 
            this.TVMachAllocateMach.CheckBoxes = true;
            this.TVMachAllocateMach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVMachAllocateMach.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVMachAllocateMach.HideSelection = false;
            this.TVMachAllocateMach.Location = new System.Drawing.Point(0, 28);
            this.TVMachAllocateMach.Name = "TVMachAllocateMach";
            this.TVMachAllocateMach.Size = new System.Drawing.Size(352, 464);
            this.TVMachAllocateMach.TabIndex = 275;
            this.TVMachAllocateMach.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVMachAllocateMach.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVMachAllocateMachinery_AfterSelect);
            // 
            // lbl2
            // 
            this.lbl2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lbl2.Dock = System.Windows.Forms.DockStyle.Top;
            this.lbl2.Location = new System.Drawing.Point(0, 0);
            this.lbl2.Name = "lbl2";
            this.lbl2.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.lbl2.Size = new System.Drawing.Size(352, 28);
            this.lbl2.TabIndex = 284;
            this.lbl2.Text = "Machinery";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SpShMachAllocate
            // 
            this.SpShMachAllocate.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShMachAllocate.Location = new System.Drawing.Point(0, 0);
            this.SpShMachAllocate.Name = "SpShMachAllocate";
            this.SpShMachAllocate.Size = new System.Drawing.Size(470, 492);
            this.SpShMachAllocate.TabIndex = 0;
            this.SpShMachAllocate.Text = "spreadsheetControl1";
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabTracking);
            this.TC.Controls.Add(this.tabMachAllocate);
            this.TC.Controls.Add(this.tabHistory);
            this.TC.Controls.Add(this.tabDiesel);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1150, 592);
            this.TC.TabIndex = 1;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabTracking
            // 
            this.tabTracking.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabTracking.Controls.Add(this.splitContainer3);
            this.tabTracking.Location = new System.Drawing.Point(4, 22);
            this.tabTracking.Name = "tabTracking";
            this.tabTracking.Padding = new System.Windows.Forms.Padding(3);
            this.tabTracking.Size = new System.Drawing.Size(1142, 566);
            this.tabTracking.TabIndex = 2;
            this.tabTracking.Text = "Tracking";
            this.tabTracking.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(3, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.btnTrackingShow);
            this.splitContainer3.Panel1.Controls.Add(this.label2);
            this.splitContainer3.Panel1.Controls.Add(this.btnTrackingDatePre);
            this.splitContainer3.Panel1.Controls.Add(this.btnTrackingDateNext);
            this.splitContainer3.Panel1.Controls.Add(this.txtTrackingDate);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.CalTracking);
            this.splitContainer3.Panel2.Controls.Add(this.SpShTracking);
            this.splitContainer3.Size = new System.Drawing.Size(1134, 558);
            this.splitContainer3.SplitterDistance = 60;
            this.splitContainer3.TabIndex = 1;
            // 
            // btnTrackingShow
            // 
            this.btnTrackingShow.Location = new System.Drawing.Point(304, 19);
            this.btnTrackingShow.Name = "btnTrackingShow";
            this.btnTrackingShow.Size = new System.Drawing.Size(100, 23);
            this.btnTrackingShow.TabIndex = 417;
            this.btnTrackingShow.Text = "Show";
            this.btnTrackingShow.UseVisualStyleBackColor = true;
            this.btnTrackingShow.Click += new System.EventHandler(this.btnTrackingShow_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(60, 3);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(35, 16);
            this.label2.TabIndex = 416;
            this.label2.Text = "Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnTrackingDatePre
            // 
            this.btnTrackingDatePre.Location = new System.Drawing.Point(16, 21);
            this.btnTrackingDatePre.Name = "btnTrackingDatePre";
            this.btnTrackingDatePre.Size = new System.Drawing.Size(35, 23);
            this.btnTrackingDatePre.TabIndex = 414;
            this.btnTrackingDatePre.Text = "<";
            this.btnTrackingDatePre.UseVisualStyleBackColor = true;
            this.btnTrackingDatePre.Click += new System.EventHandler(this.btnTrackingDatePre_Click);
            // 
            // btnTrackingDateNext
            // 
            this.btnTrackingDateNext.Location = new System.Drawing.Point(193, 20);
            this.btnTrackingDateNext.Name = "btnTrackingDateNext";
            this.btnTrackingDateNext.Size = new System.Drawing.Size(35, 23);
            this.btnTrackingDateNext.TabIndex = 415;
            this.btnTrackingDateNext.Text = ">";
            this.btnTrackingDateNext.UseVisualStyleBackColor = true;
            this.btnTrackingDateNext.Click += new System.EventHandler(this.btnTrackingDateNext_Click);
            // 
            // txtTrackingDate
            // 
            this.txtTrackingDate.Location = new System.Drawing.Point(57, 22);
            this.txtTrackingDate.Name = "txtTrackingDate";
            this.txtTrackingDate.Size = new System.Drawing.Size(130, 20);
            this.txtTrackingDate.TabIndex = 413;
            this.txtTrackingDate.DoubleClick += new System.EventHandler(this.txtTrackingDate_DoubleClick);
            // 
            // CalTracking
            // 
            this.CalTracking.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalTracking.Location = new System.Drawing.Point(42, 30);
            this.CalTracking.Name = "CalTracking";
            this.CalTracking.TabIndex = 283;
            this.CalTracking.Visible = false;
            this.CalTracking.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalTracking_DateSelected);
            // 
            // SpShTracking
            // 
            this.SpShTracking.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShTracking.Location = new System.Drawing.Point(0, 0);
            this.SpShTracking.Name = "SpShTracking";
            this.SpShTracking.Size = new System.Drawing.Size(1132, 492);
            this.SpShTracking.TabIndex = 284;
            this.SpShTracking.Text = "spreadsheetControl1";
            // 
            // tabMachAllocate
            // 
            this.tabMachAllocate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabMachAllocate.Controls.Add(this.splitContainer1);
            this.tabMachAllocate.Location = new System.Drawing.Point(4, 22);
            this.tabMachAllocate.Name = "tabMachAllocate";
            this.tabMachAllocate.Padding = new System.Windows.Forms.Padding(3);
            this.tabMachAllocate.Size = new System.Drawing.Size(1142, 566);
            this.tabMachAllocate.TabIndex = 0;
            this.tabMachAllocate.Text = "Machinery Allocate";
            this.tabMachAllocate.UseVisualStyleBackColor = true;
            // 
            // tabHistory
            // 
            this.tabHistory.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabHistory.Controls.Add(this.splitContainer5);
            this.tabHistory.Location = new System.Drawing.Point(4, 22);
            this.tabHistory.Name = "tabHistory";
            this.tabHistory.Padding = new System.Windows.Forms.Padding(3);
            this.tabHistory.Size = new System.Drawing.Size(1142, 566);
            this.tabHistory.TabIndex = 1;
            this.tabHistory.Text = "History";
            this.tabHistory.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(3, 3);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.TVHistorySup);
            this.splitContainer5.Panel1.Controls.Add(this.label3);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer5.Size = new System.Drawing.Size(1134, 558);
            this.splitContainer5.SplitterDistance = 300;
            this.splitContainer5.TabIndex = 0;
            // 
            // TVHistorySup
            // 
            this.TVHistorySup.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVHistorySup.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVHistorySup.HideSelection = false;
            this.TVHistorySup.Location = new System.Drawing.Point(0, 28);
            this.TVHistorySup.Name = "TVHistorySup";
            this.TVHistorySup.Size = new System.Drawing.Size(298, 528);
            this.TVHistorySup.TabIndex = 287;
            this.TVHistorySup.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVHistorySup.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVHistorySup_AfterSelect);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.label3.Size = new System.Drawing.Size(298, 28);
            this.label3.TabIndex = 286;
            this.label3.Text = "Supervisor";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer6
            // 
            this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.TVHistoryMach);
            this.splitContainer6.Panel1.Controls.Add(this.label4);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.SpShHistory);
            this.splitContainer6.Size = new System.Drawing.Size(830, 558);
            this.splitContainer6.SplitterDistance = 300;
            this.splitContainer6.TabIndex = 285;
            // 
            // TVHistoryMach
            // 
            this.TVHistoryMach.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVHistoryMach.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVHistoryMach.HideSelection = false;
            this.TVHistoryMach.Location = new System.Drawing.Point(0, 28);
            this.TVHistoryMach.Name = "TVHistoryMach";
            this.TVHistoryMach.Size = new System.Drawing.Size(298, 528);
            this.TVHistoryMach.TabIndex = 275;
            this.TVHistoryMach.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVHistoryMach.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVHistoryMach_AfterSelect);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.label4.Size = new System.Drawing.Size(298, 28);
            this.label4.TabIndex = 284;
            this.label4.Text = "Machinery";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SpShHistory
            // 
            this.SpShHistory.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShHistory.Location = new System.Drawing.Point(0, 0);
            this.SpShHistory.Name = "SpShHistory";
            this.SpShHistory.Size = new System.Drawing.Size(524, 556);
            this.SpShHistory.TabIndex = 0;
            this.SpShHistory.Text = "spreadsheetControl1";
            this.SpShHistory.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShHistory_PopupMenuShowing);
            // 
            // tabDiesel
            // 
            this.tabDiesel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDiesel.Controls.Add(this.splitContainer7);
            this.tabDiesel.Location = new System.Drawing.Point(4, 22);
            this.tabDiesel.Name = "tabDiesel";
            this.tabDiesel.Padding = new System.Windows.Forms.Padding(3);
            this.tabDiesel.Size = new System.Drawing.Size(1142, 566);
            this.tabDiesel.TabIndex = 3;
            this.tabDiesel.Text = "Diesel";
            this.tabDiesel.UseVisualStyleBackColor = true;
            // 
            // splitContainer7
            // 
            this.splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(3, 3);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.lblRes);
            this.splitContainer7.Panel1.Controls.Add(this.btnDieselShow);
            this.splitContainer7.Panel1.Controls.Add(this.label5);
            this.splitContainer7.Panel1.Controls.Add(this.button2);
            this.splitContainer7.Panel1.Controls.Add(this.button3);
            this.splitContainer7.Panel1.Controls.Add(this.textBox1);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.splitContainer8);
            this.splitContainer7.Size = new System.Drawing.Size(1134, 558);
            this.splitContainer7.SplitterDistance = 60;
            this.splitContainer7.TabIndex = 2;
            // 
            // lblRes
            // 
            this.lblRes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblRes.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblRes.Location = new System.Drawing.Point(468, 17);
            this.lblRes.Name = "lblRes";
            this.lblRes.Size = new System.Drawing.Size(197, 24);
            this.lblRes.TabIndex = 418;
            this.lblRes.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblRes.Click += new System.EventHandler(this.lblRes_Click);
            // 
            // btnDieselShow
            // 
            this.btnDieselShow.Location = new System.Drawing.Point(304, 22);
            this.btnDieselShow.Name = "btnDieselShow";
            this.btnDieselShow.Size = new System.Drawing.Size(100, 23);
            this.btnDieselShow.TabIndex = 417;
            this.btnDieselShow.Text = "Show";
            this.btnDieselShow.UseVisualStyleBackColor = true;
            this.btnDieselShow.Click += new System.EventHandler(this.btnDieselShow_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(60, 3);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(35, 16);
            this.label5.TabIndex = 416;
            this.label5.Text = "Date";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // button2
            // 
            this.button2.Location = new System.Drawing.Point(16, 21);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(35, 23);
            this.button2.TabIndex = 414;
            this.button2.Text = "<";
            this.button2.UseVisualStyleBackColor = true;
            // 
            // button3
            // 
            this.button3.Location = new System.Drawing.Point(193, 20);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(35, 23);
            this.button3.TabIndex = 415;
            this.button3.Text = ">";
            this.button3.UseVisualStyleBackColor = true;
            // 
            // textBox1
            // 
            this.textBox1.Location = new System.Drawing.Point(57, 22);
            this.textBox1.Name = "textBox1";
            this.textBox1.Size = new System.Drawing.Size(130, 20);
            this.textBox1.TabIndex = 413;
            // 
            // splitContainer8
            // 
            this.splitContainer8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer8.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer8.IsSplitterFixed = true;
            this.splitContainer8.Location = new System.Drawing.Point(0, 0);
            this.splitContainer8.Name = "splitContainer8";
            // 
            // splitContainer8.Panel1
            // 
            this.splitContainer8.Panel1.Controls.Add(this.TVMachinerySS);
            this.splitContainer8.Panel1.Controls.Add(this.label6);
            // 
            // splitContainer8.Panel2
            // 
            this.splitContainer8.Panel2.Controls.Add(this.monthCalendar1);
            this.splitContainer8.Panel2.Controls.Add(this.SpShDiesel);
            this.splitContainer8.Size = new System.Drawing.Size(1134, 494);
            this.splitContainer8.SplitterDistance = 300;
            this.splitContainer8.TabIndex = 285;
            // 
            // TVMachinerySS
            // 
            this.TVMachinerySS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVMachinerySS.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVMachinerySS.HideSelection = false;
            this.TVMachinerySS.Location = new System.Drawing.Point(0, 28);
            this.TVMachinerySS.Name = "TVMachinerySS";
            this.TVMachinerySS.Size = new System.Drawing.Size(298, 464);
            this.TVMachinerySS.TabIndex = 289;
            this.TVMachinerySS.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVMachinerySS.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVMachinerySS_NodeMouseDoubleClick);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(5, 5, 5, 5);
            this.label6.Size = new System.Drawing.Size(298, 28);
            this.label6.TabIndex = 288;
            this.label6.Text = "Machine SS";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // monthCalendar1
            // 
            this.monthCalendar1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.monthCalendar1.Location = new System.Drawing.Point(93, 68);
            this.monthCalendar1.Name = "monthCalendar1";
            this.monthCalendar1.TabIndex = 283;
            this.monthCalendar1.Visible = false;
            // 
            // SpShDiesel
            // 
            this.SpShDiesel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShDiesel.Location = new System.Drawing.Point(0, 0);
            this.SpShDiesel.Name = "SpShDiesel";
            this.SpShDiesel.Size = new System.Drawing.Size(828, 492);
            this.SpShDiesel.TabIndex = 284;
            this.SpShDiesel.Text = "spreadsheetControl1";
            this.SpShDiesel.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShDiesel_PopupMenuShowing);
            // 
            // frmPTMRT_ProcAssign
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1150, 592);
            this.Controls.Add(this.TC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPTMRT_ProcAssign";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Processor Assign";
            this.Load += new System.EventHandler(this.frmPTMRT_ProcAssign_Load);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.TC.ResumeLayout(false);
            this.tabTracking.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tabMachAllocate.ResumeLayout(false);
            this.tabHistory.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.tabDiesel.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel1.PerformLayout();
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.splitContainer8.Panel1.ResumeLayout(false);
            this.splitContainer8.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).EndInit();
            this.splitContainer8.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Button btnMachAllocateDatePre;
        private System.Windows.Forms.Button btnMachAllocateDateNext;
        private System.Windows.Forms.TextBox txtMachAllocateDate;
        private System.Windows.Forms.MonthCalendar CalMachAllocate;
        private System.Windows.Forms.Button btnAllocate;
        private System.Windows.Forms.Button btnMachAllocateReturned;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabMachAllocate;
        private System.Windows.Forms.TabPage tabHistory;
        private System.Windows.Forms.TreeView TVMachAllocateSup;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.TreeView TVMachAllocateMach;
        private System.Windows.Forms.Label lbl2;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShMachAllocate;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.TreeView TVHistorySup;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.TreeView TVHistoryMach;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShHistory;
        private System.Windows.Forms.Button btnMachAllocateShowAll;
        private System.Windows.Forms.TabPage tabTracking;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.Button btnTrackingShow;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnTrackingDatePre;
        private System.Windows.Forms.Button btnTrackingDateNext;
        private System.Windows.Forms.TextBox txtTrackingDate;
        private System.Windows.Forms.MonthCalendar CalTracking;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShTracking;
        private System.Windows.Forms.TabPage tabDiesel;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.Button btnDieselShow;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button3;
        private System.Windows.Forms.TextBox textBox1;
        private System.Windows.Forms.MonthCalendar monthCalendar1;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDiesel;
        private System.Windows.Forms.SplitContainer splitContainer8;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TreeView TVMachinerySS;
        private System.Windows.Forms.Label lblRes;
        private System.Windows.Forms.Label lblProcessor;
        private System.Windows.Forms.Label lblRP;
        private System.Windows.Forms.Button btnMachAllocSaveSS;
    }
}
