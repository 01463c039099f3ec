namespace DaldaDex
{
    partial class frmPTMPrj_BatchRead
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTMPrj_BatchRead));
            this.TC = new System.Windows.Forms.TabControl();
            this.tabDemoPrj = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.xCalDemoPrj = new System.Windows.Forms.MonthCalendar();
            this.TV = new System.Windows.Forms.TreeView();
            this.TVReport = new System.Windows.Forms.TreeView();
            this.txtDemoPrjDate = new System.Windows.Forms.TextBox();
            this.btnBatchReadloadDemo1 = new System.Windows.Forms.Button();
            this.btnLoadDemoProjectbtnBatchReadloadDemo2 = new System.Windows.Forms.Button();
            this.tabReadWrite = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.TVReadWrite = new System.Windows.Forms.TreeView();
            this.TVReadWriteReport = new System.Windows.Forms.TreeView();
            this.btnWriteAllTemp = new System.Windows.Forms.Button();
            this.btnReadAllTest = new System.Windows.Forms.Button();
            this.btnReadWriteDelAll = new System.Windows.Forms.Button();
            this.btnReadWriteUpDateWF3 = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnReadWriteDelDuplicate = new System.Windows.Forms.Button();
            this.SpShReadWrite = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.btnReadWriteDelAllDB = new System.Windows.Forms.Button();
            this.btnReadWriteRead = new System.Windows.Forms.Button();
            this.btnReadWriteWriteAll = new System.Windows.Forms.Button();
            this.btnReadWriteReadAll = new System.Windows.Forms.Button();
            this.tabWB = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.TVWBWB = new System.Windows.Forms.TreeView();
            this.TVWBCSV = new System.Windows.Forms.TreeView();
            this.tabHelp = new System.Windows.Forms.TabPage();
            this.TC.SuspendLayout();
            this.tabDemoPrj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabReadWrite.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.tabWB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.SuspendLayout();
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabDemoPrj);
            this.TC.Controls.Add(this.tabReadWrite);
            this.TC.Controls.Add(this.tabWB);
            this.TC.Controls.Add(this.tabHelp);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(4, 3);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1362, 674);
            this.TC.TabIndex = 0;
            // 
            // tabDemoPrj
            // 
            this.tabDemoPrj.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDemoPrj.Controls.Add(this.splitContainer1);
            this.tabDemoPrj.Location = new System.Drawing.Point(4, 24);
            this.tabDemoPrj.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDemoPrj.Name = "tabDemoPrj";
            this.tabDemoPrj.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDemoPrj.Size = new System.Drawing.Size(1354, 646);
            this.tabDemoPrj.TabIndex = 0;
            this.tabDemoPrj.Text = "Demo Project";
            this.tabDemoPrj.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(4, 3);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.splitContainer2);
            this.splitContainer1.Panel2.Controls.Add(this.txtDemoPrjDate);
            this.splitContainer1.Panel2.Controls.Add(this.btnBatchReadloadDemo1);
            this.splitContainer1.Panel2.Controls.Add(this.btnLoadDemoProjectbtnBatchReadloadDemo2);
            this.splitContainer1.Size = new System.Drawing.Size(1344, 638);
            this.splitContainer1.SplitterDistance = 577;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 1;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.xCalDemoPrj);
            this.splitContainer2.Panel1.Controls.Add(this.TV);
            this.splitContainer2.Panel2.Controls.Add(this.TVReport);
            this.splitContainer2.Size = new System.Drawing.Size(1344, 577);
            this.splitContainer2.SplitterDistance = 700;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 2;
            // 
            // xCalDemoPrj
            // 
            this.xCalDemoPrj.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xCalDemoPrj.Location = new System.Drawing.Point(280, 377);
            this.xCalDemoPrj.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.xCalDemoPrj.Name = "xCalDemoPrj";
            this.xCalDemoPrj.TabIndex = 214;
            this.xCalDemoPrj.Visible = false;
            this.xCalDemoPrj.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalDemoPrj_DateSelected);
            // 
            // TV
            // 
            this.TV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TV.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TV.HideSelection = false;
            this.TV.Location = new System.Drawing.Point(0, 0);
            this.TV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TV.Name = "TV";
            this.TV.Size = new System.Drawing.Size(698, 575);
            this.TV.TabIndex = 0;
            this.TV.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TV.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV_AfterSelect);
            // 
            // TVReport
            // 
            this.TVReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVReport.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVReport.HideSelection = false;
            this.TVReport.Location = new System.Drawing.Point(0, 0);
            this.TVReport.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVReport.Name = "TVReport";
            this.TVReport.Size = new System.Drawing.Size(637, 575);
            this.TVReport.TabIndex = 1;
            this.TVReport.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // txtDemoPrjDate
            // 
            this.txtDemoPrjDate.Location = new System.Drawing.Point(336, 14);
            this.txtDemoPrjDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDemoPrjDate.Name = "txtDemoPrjDate";
            this.txtDemoPrjDate.Size = new System.Drawing.Size(128, 23);
            this.txtDemoPrjDate.TabIndex = 216;
            this.txtDemoPrjDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDemoPrjDate.TextChanged += new System.EventHandler(this.txtDemoPrjDate_TextChanged);
            this.txtDemoPrjDate.DoubleClick += new System.EventHandler(this.txtDemoPrjDate_DoubleClick);
            // 
            // btnBatchReadloadDemo1
            // 
            this.btnBatchReadloadDemo1.Location = new System.Drawing.Point(16, 13);
            this.btnBatchReadloadDemo1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnBatchReadloadDemo1.Name = "btnBatchReadloadDemo1";
            this.btnBatchReadloadDemo1.Size = new System.Drawing.Size(148, 27);
            this.btnBatchReadloadDemo1.TabIndex = 7;
            this.btnBatchReadloadDemo1.Text = "Load Demo Project 1";
            this.btnBatchReadloadDemo1.UseVisualStyleBackColor = true;
            this.btnBatchReadloadDemo1.Click += new System.EventHandler(this.btnBatchReadloadDemo1_Click);
            // 
            // btnLoadDemoProjectbtnBatchReadloadDemo2
            // 
            this.btnLoadDemoProjectbtnBatchReadloadDemo2.Location = new System.Drawing.Point(172, 13);
            this.btnLoadDemoProjectbtnBatchReadloadDemo2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnLoadDemoProjectbtnBatchReadloadDemo2.Name = "btnLoadDemoProjectbtnBatchReadloadDemo2";
            this.btnLoadDemoProjectbtnBatchReadloadDemo2.Size = new System.Drawing.Size(148, 27);
            this.btnLoadDemoProjectbtnBatchReadloadDemo2.TabIndex = 6;
            this.btnLoadDemoProjectbtnBatchReadloadDemo2.Text = "Load Demo Project 2";
            this.btnLoadDemoProjectbtnBatchReadloadDemo2.UseVisualStyleBackColor = true;
            this.btnLoadDemoProjectbtnBatchReadloadDemo2.Click += new System.EventHandler(this.btnBatchReadloadDemo2_Click);
            // 
            // tabReadWrite
            // 
            this.tabReadWrite.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabReadWrite.Controls.Add(this.splitContainer3);
            this.tabReadWrite.Location = new System.Drawing.Point(4, 24);
            this.tabReadWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabReadWrite.Name = "tabReadWrite";
            this.tabReadWrite.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabReadWrite.Size = new System.Drawing.Size(1354, 646);
            this.tabReadWrite.TabIndex = 2;
            this.tabReadWrite.Text = "Read - Write";
            this.tabReadWrite.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(4, 3);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer3.Panel1.Controls.Add(this.splitContainer4);
            this.splitContainer3.Panel2.Controls.Add(this.btnWriteAllTemp);
            this.splitContainer3.Panel2.Controls.Add(this.btnReadAllTest);
            this.splitContainer3.Panel2.Controls.Add(this.btnReadWriteDelAll);
            this.splitContainer3.Panel2.Controls.Add(this.btnReadWriteUpDateWF3);
            this.splitContainer3.Panel2.Controls.Add(this.label2);
            this.splitContainer3.Panel2.Controls.Add(this.btnReadWriteDelDuplicate);
            this.splitContainer3.Panel2.Controls.Add(this.SpShReadWrite);
            this.splitContainer3.Panel2.Controls.Add(this.btnReadWriteDelAllDB);
            this.splitContainer3.Panel2.Controls.Add(this.btnReadWriteRead);
            this.splitContainer3.Panel2.Controls.Add(this.btnReadWriteWriteAll);
            this.splitContainer3.Panel2.Controls.Add(this.btnReadWriteReadAll);
            this.splitContainer3.Size = new System.Drawing.Size(1344, 638);
            this.splitContainer3.SplitterDistance = 577;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 2;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(0, 0);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Panel1.Controls.Add(this.TVReadWrite);
            this.splitContainer4.Panel2.Controls.Add(this.TVReadWriteReport);
            this.splitContainer4.Size = new System.Drawing.Size(1344, 577);
            this.splitContainer4.SplitterDistance = 700;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 2;
            // 
            // TVReadWrite
            // 
            this.TVReadWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVReadWrite.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVReadWrite.HideSelection = false;
            this.TVReadWrite.Location = new System.Drawing.Point(0, 0);
            this.TVReadWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVReadWrite.Name = "TVReadWrite";
            this.TVReadWrite.Size = new System.Drawing.Size(698, 575);
            this.TVReadWrite.TabIndex = 0;
            this.TVReadWrite.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // TVReadWriteReport
            // 
            this.TVReadWriteReport.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVReadWriteReport.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVReadWriteReport.HideSelection = false;
            this.TVReadWriteReport.Location = new System.Drawing.Point(0, 0);
            this.TVReadWriteReport.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVReadWriteReport.Name = "TVReadWriteReport";
            this.TVReadWriteReport.Size = new System.Drawing.Size(637, 575);
            this.TVReadWriteReport.TabIndex = 1;
            this.TVReadWriteReport.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // btnWriteAllTemp
            // 
            this.btnWriteAllTemp.Location = new System.Drawing.Point(4, 13);
            this.btnWriteAllTemp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWriteAllTemp.Name = "btnWriteAllTemp";
            this.btnWriteAllTemp.Size = new System.Drawing.Size(148, 27);
            this.btnWriteAllTemp.TabIndex = 11;
            this.btnWriteAllTemp.Text = "Write All Test";
            this.btnWriteAllTemp.UseVisualStyleBackColor = true;
            this.btnWriteAllTemp.Click += new System.EventHandler(this.btnWriteAllTemp_Click);
            // 
            // btnReadAllTest
            // 
            this.btnReadAllTest.Location = new System.Drawing.Point(159, 13);
            this.btnReadAllTest.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReadAllTest.Name = "btnReadAllTest";
            this.btnReadAllTest.Size = new System.Drawing.Size(148, 27);
            this.btnReadAllTest.TabIndex = 10;
            this.btnReadAllTest.Text = "Read All Test";
            this.btnReadAllTest.UseVisualStyleBackColor = true;
            this.btnReadAllTest.Click += new System.EventHandler(this.btnReadAllTest_Click);
            // 
            // btnReadWriteDelAll
            // 
            this.btnReadWriteDelAll.Location = new System.Drawing.Point(421, 13);
            this.btnReadWriteDelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReadWriteDelAll.Name = "btnReadWriteDelAll";
            this.btnReadWriteDelAll.Size = new System.Drawing.Size(88, 27);
            this.btnReadWriteDelAll.TabIndex = 9;
            this.btnReadWriteDelAll.Text = "DeleteAll";
            this.btnReadWriteDelAll.UseVisualStyleBackColor = true;
            this.btnReadWriteDelAll.Click += new System.EventHandler(this.btnReadWriteDelAll_Click);
            // 
            // btnReadWriteUpDateWF3
            // 
            this.btnReadWriteUpDateWF3.Location = new System.Drawing.Point(826, 13);
            this.btnReadWriteUpDateWF3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReadWriteUpDateWF3.Name = "btnReadWriteUpDateWF3";
            this.btnReadWriteUpDateWF3.Size = new System.Drawing.Size(126, 27);
            this.btnReadWriteUpDateWF3.TabIndex = 8;
            this.btnReadWriteUpDateWF3.Text = "UpDate WF3";
            this.btnReadWriteUpDateWF3.UseVisualStyleBackColor = true;
            this.btnReadWriteUpDateWF3.Click += new System.EventHandler(this.btnReadWriteUpDateWF3_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(1001, 18);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(12, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "-";
            // 
            // btnReadWriteDelDuplicate
            // 
            this.btnReadWriteDelDuplicate.Enabled = false;
            this.btnReadWriteDelDuplicate.Location = new System.Drawing.Point(1240, 13);
            this.btnReadWriteDelDuplicate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReadWriteDelDuplicate.Name = "btnReadWriteDelDuplicate";
            this.btnReadWriteDelDuplicate.Size = new System.Drawing.Size(148, 27);
            this.btnReadWriteDelDuplicate.TabIndex = 4;
            this.btnReadWriteDelDuplicate.Text = "Delete Duplicate";
            this.btnReadWriteDelDuplicate.UseVisualStyleBackColor = true;
            this.btnReadWriteDelDuplicate.Click += new System.EventHandler(this.btnReadWriteDelDuplicate_Click);
            // 
            // SpShReadWrite
            // 
            this.SpShReadWrite.Location = new System.Drawing.Point(976, 3);
            this.SpShReadWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShReadWrite.Name = "SpShReadWrite";
            this.SpShReadWrite.Size = new System.Drawing.Size(36, 36);
            this.SpShReadWrite.TabIndex = 2;
            this.SpShReadWrite.Text = "spreadsheetControl1";
            this.SpShReadWrite.Visible = false;
            // 
            // btnReadWriteDelAllDB
            // 
            this.btnReadWriteDelAllDB.Location = new System.Drawing.Point(1085, 13);
            this.btnReadWriteDelAllDB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReadWriteDelAllDB.Name = "btnReadWriteDelAllDB";
            this.btnReadWriteDelAllDB.Size = new System.Drawing.Size(148, 27);
            this.btnReadWriteDelAllDB.TabIndex = 3;
            this.btnReadWriteDelAllDB.Text = "Delete All DataBase";
            this.btnReadWriteDelAllDB.UseVisualStyleBackColor = true;
            this.btnReadWriteDelAllDB.Visible = false;
            this.btnReadWriteDelAllDB.Click += new System.EventHandler(this.btnReadWriteDelAllDB_Click);
            // 
            // btnReadWriteRead
            // 
            this.btnReadWriteRead.Location = new System.Drawing.Point(327, 13);
            this.btnReadWriteRead.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReadWriteRead.Name = "btnReadWriteRead";
            this.btnReadWriteRead.Size = new System.Drawing.Size(88, 27);
            this.btnReadWriteRead.TabIndex = 1;
            this.btnReadWriteRead.Text = "Read Selected";
            this.btnReadWriteRead.UseVisualStyleBackColor = true;
            this.btnReadWriteRead.Click += new System.EventHandler(this.btnReadWriteRead_Click);
            // 
            // btnReadWriteWriteAll
            // 
            this.btnReadWriteWriteAll.Location = new System.Drawing.Point(516, 13);
            this.btnReadWriteWriteAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReadWriteWriteAll.Name = "btnReadWriteWriteAll";
            this.btnReadWriteWriteAll.Size = new System.Drawing.Size(148, 27);
            this.btnReadWriteWriteAll.TabIndex = 2;
            this.btnReadWriteWriteAll.Text = "Write All";
            this.btnReadWriteWriteAll.UseVisualStyleBackColor = true;
            this.btnReadWriteWriteAll.Click += new System.EventHandler(this.btnReadWriteWriteAll_Click);
            // 
            // btnReadWriteReadAll
            // 
            this.btnReadWriteReadAll.Location = new System.Drawing.Point(671, 13);
            this.btnReadWriteReadAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReadWriteReadAll.Name = "btnReadWriteReadAll";
            this.btnReadWriteReadAll.Size = new System.Drawing.Size(148, 27);
            this.btnReadWriteReadAll.TabIndex = 0;
            this.btnReadWriteReadAll.Text = "Read All";
            this.btnReadWriteReadAll.UseVisualStyleBackColor = true;
            this.btnReadWriteReadAll.Click += new System.EventHandler(this.btnReadWriteReadAll_Click);
            // 
            // tabWB
            // 
            this.tabWB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabWB.Controls.Add(this.splitContainer5);
            this.tabWB.Location = new System.Drawing.Point(4, 24);
            this.tabWB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabWB.Name = "tabWB";
            this.tabWB.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabWB.Size = new System.Drawing.Size(1354, 646);
            this.tabWB.TabIndex = 3;
            this.tabWB.Text = "WorkBook";
            this.tabWB.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(4, 3);
            this.splitContainer5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Panel1.Controls.Add(this.TVWBWB);
            this.splitContainer5.Panel2.Controls.Add(this.TVWBCSV);
            this.splitContainer5.Size = new System.Drawing.Size(1344, 638);
            this.splitContainer5.SplitterDistance = 700;
            this.splitContainer5.SplitterWidth = 5;
            this.splitContainer5.TabIndex = 3;
            // 
            // TVWBWB
            // 
            this.TVWBWB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWBWB.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWBWB.HideSelection = false;
            this.TVWBWB.Location = new System.Drawing.Point(0, 0);
            this.TVWBWB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWBWB.Name = "TVWBWB";
            this.TVWBWB.Size = new System.Drawing.Size(698, 636);
            this.TVWBWB.TabIndex = 0;
            this.TVWBWB.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // TVWBCSV
            // 
            this.TVWBCSV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWBCSV.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWBCSV.HideSelection = false;
            this.TVWBCSV.Location = new System.Drawing.Point(0, 0);
            this.TVWBCSV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWBCSV.Name = "TVWBCSV";
            this.TVWBCSV.Size = new System.Drawing.Size(637, 636);
            this.TVWBCSV.TabIndex = 1;
            this.TVWBCSV.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // tabHelp
            // 
            this.tabHelp.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabHelp.Location = new System.Drawing.Point(4, 24);
            this.tabHelp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabHelp.Name = "tabHelp";
            this.tabHelp.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabHelp.Size = new System.Drawing.Size(1354, 646);
            this.tabHelp.TabIndex = 1;
            this.tabHelp.Text = "Help";
            this.tabHelp.UseVisualStyleBackColor = true;
            // 
            // frmPTMPrj_BatchRead
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1370, 680);
            this.Controls.Add(this.TC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPTMPrj_BatchRead";
            this.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Data Management";
            this.Load += new System.EventHandler(this.frmPTMPrj_BatchRead_Load);
            this.TC.ResumeLayout(false);
            this.tabDemoPrj.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabReadWrite.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel2.ResumeLayout(false);
            this.splitContainer3.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.tabWB.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        #endregion

        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabDemoPrj;
        private System.Windows.Forms.TabPage tabHelp;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView TV;
        private System.Windows.Forms.TreeView TVReport;
        private System.Windows.Forms.Button btnLoadDemoProjectbtnBatchReadloadDemo2;
        private System.Windows.Forms.Button btnBatchReadloadDemo1;
        private System.Windows.Forms.TabPage tabReadWrite;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.TreeView TVReadWrite;
        private System.Windows.Forms.TreeView TVReadWriteReport;
        private System.Windows.Forms.Button btnReadWriteDelAll;
        private System.Windows.Forms.Button btnReadWriteUpDateWF3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnReadWriteDelDuplicate;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShReadWrite;
        private System.Windows.Forms.Button btnReadWriteDelAllDB;
        private System.Windows.Forms.Button btnReadWriteRead;
        private System.Windows.Forms.Button btnReadWriteWriteAll;
        private System.Windows.Forms.Button btnReadWriteReadAll;
        private System.Windows.Forms.TabPage tabWB;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.TreeView TVWBWB;
        private System.Windows.Forms.TreeView TVWBCSV;
        private System.Windows.Forms.TextBox txtDemoPrjDate;
        private System.Windows.Forms.MonthCalendar xCalDemoPrj;
        private System.Windows.Forms.Button btnWriteAllTemp;
        private System.Windows.Forms.Button btnReadAllTest;
    }
}
