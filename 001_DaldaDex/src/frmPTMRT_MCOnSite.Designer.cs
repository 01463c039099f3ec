using System;

namespace DaldaDex
{
    partial class frmPTMRT_MCOnSite
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private System.Windows.Forms.Button btnDEStyleDelete;
        private System.Windows.Forms.Label lblDEStyleProc1;
        private System.Windows.Forms.TreeView TVDEStyleProc1;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.TreeView TVDEStyleStyle;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.TextBox txtDEStyle;
        private System.Windows.Forms.TabPage tabStyleDaily;
        private System.Windows.Forms.Button btnDEStyleAdd;
        private System.Windows.Forms.Button btnDEStyleExit;
        private System.Windows.Forms.Button btnDEStyleDeleteAll;
        private System.Windows.Forms.Label lblDEStyleProc3;
        private System.Windows.Forms.TreeView TVDEStyleProc3;
        private System.Windows.Forms.TreeView TVDEStyleRes;
        private System.Windows.Forms.Label lblDEStyleProc2;
        private System.Windows.Forms.Button btnDESave;
        private System.Windows.Forms.MonthCalendar CalDE;
        private System.Windows.Forms.Button btnDEDateNext;
        private System.Windows.Forms.Button btnDEDatePre;
        private System.Windows.Forms.TextBox txtDEDate;
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TabPage tabDaily;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.Button btnDEReport;
        private System.Windows.Forms.Button btnDEMail;
        private System.Windows.Forms.Label lblStyle;
        private System.Windows.Forms.TabPage tabReview;
        private System.Windows.Forms.Button btnReviewNextDate;
        private System.Windows.Forms.Button btnReviewPreDate;
        private System.Windows.Forms.TextBox txtReviewDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer11;
        private System.Windows.Forms.SplitContainer splitContainer12;
        private System.Windows.Forms.SplitContainer splitContainer13;
        private System.Windows.Forms.SplitContainer splitContainer14;
        private System.Windows.Forms.SplitContainer splitContainer15;
        private System.Windows.Forms.TabPage tabReadFile;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShReadWrite;
        private System.Windows.Forms.Button btnReadOpen;
        private System.Windows.Forms.TextBox txtReadDate;
        private System.Windows.Forms.Label label26;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDEStyle;
        private System.Windows.Forms.Button btnReadDel;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDE;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShReview;
        private System.Windows.Forms.SplitContainer splitContainer22;
        private System.Windows.Forms.SplitContainer splitContainer23;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.Label lblReviewSel;
        private System.Windows.Forms.TreeView TVReviewFilter;
        private System.Windows.Forms.TreeView TVReviewMembers;
        private System.Windows.Forms.MonthCalendar CalReadWrite;
        private System.Windows.Forms.Button btnReadSave;
        private System.Windows.Forms.Button btnReadValidate;
        private System.Windows.Forms.Button btnReadShowDay;
        private System.Windows.Forms.MonthCalendar CalReview;
        private System.Windows.Forms.SplitContainer splitContainer29;
        private System.Windows.Forms.SplitContainer splitContainer30;
        private System.Windows.Forms.TreeView TVDEStyleProc2;
        private System.Windows.Forms.Label lblDEStyleRes;
        private System.Windows.Forms.SplitContainer splitContainer31;
        private System.Windows.Forms.TreeView TVDEStyleProc11;
        private System.Windows.Forms.Label lblDEStyleProc11;
        private System.Windows.Forms.SplitContainer splitContainer32;
        private System.Windows.Forms.TreeView TVDEStyleProc12;
        private System.Windows.Forms.Label lblDEStyleProc12;
        private System.Windows.Forms.TreeView TVDEStyleProc13;
        private System.Windows.Forms.Label lblDEStyleProc13;
        private System.Windows.Forms.ComboBox cmbDEStyle;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblDEAutoCon;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.Button btnReadSaveAll;
        private System.Windows.Forms.Button btnReadShowAll;
        private System.Windows.Forms.Button btnReadPre;
        private System.Windows.Forms.Button btnReadNext;

        private CQBClasses.RTFormDef912 mRTStyle = new CQBClasses.RTFormDef912();
        private DateTime mDate = DateTime.Now;
        private CQBClasses.RTFormDef36 mRTForm36 = new CQBClasses.RTFormDef36();
        private System.Collections.Generic.List<CQBClasses.RTColumn> mGenHeaderText = new System.Collections.Generic.List<CQBClasses.RTColumn>();
        private System.Collections.Generic.List<string> mGenDtlsHeaderText = new System.Collections.Generic.List<string>();
        private System.Collections.Generic.List<CQBClasses.RTColumn> mDEDefHeaderText = new System.Collections.Generic.List<CQBClasses.RTColumn>();
        private System.Collections.Generic.List<CQBClasses.RTColumn> mDEHeaderText = new System.Collections.Generic.List<CQBClasses.RTColumn>();
        private System.Collections.Generic.List<string> mReportHeaderText = new System.Collections.Generic.List<string>();
        private System.Windows.Forms.Button btnReviewAvailableDates;
        private System.Windows.Forms.Button btnReadValidateAll;
        private CQBClasses.RTFormDef912 mStyleGen = new CQBClasses.RTFormDef912();
        private CQBClasses.RTFormDef912 mStyleDE = new CQBClasses.RTFormDef912();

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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTMRT_MCOnSite));
            btnDEStyleDelete = new System.Windows.Forms.Button();
            lblDEStyleProc1 = new System.Windows.Forms.Label();
            TVDEStyleProc1 = new System.Windows.Forms.TreeView();
            label14 = new System.Windows.Forms.Label();
            TVDEStyleStyle = new System.Windows.Forms.TreeView();
            label10 = new System.Windows.Forms.Label();
            txtDEStyle = new System.Windows.Forms.TextBox();
            tabStyleDaily = new System.Windows.Forms.TabPage();
            splitContainer11 = new System.Windows.Forms.SplitContainer();
            btnDEStyleExit = new System.Windows.Forms.Button();
            btnDEStyleAdd = new System.Windows.Forms.Button();
            btnDEStyleDeleteAll = new System.Windows.Forms.Button();
            splitContainer12 = new System.Windows.Forms.SplitContainer();
            splitContainer13 = new System.Windows.Forms.SplitContainer();
            splitContainer14 = new System.Windows.Forms.SplitContainer();
            splitContainer15 = new System.Windows.Forms.SplitContainer();
            TVDEStyleProc2 = new System.Windows.Forms.TreeView();
            lblDEStyleProc2 = new System.Windows.Forms.Label();
            TVDEStyleProc3 = new System.Windows.Forms.TreeView();
            lblDEStyleProc3 = new System.Windows.Forms.Label();
            splitContainer29 = new System.Windows.Forms.SplitContainer();
            splitContainer30 = new System.Windows.Forms.SplitContainer();
            TVDEStyleRes = new System.Windows.Forms.TreeView();
            lblDEStyleRes = new System.Windows.Forms.Label();
            splitContainer31 = new System.Windows.Forms.SplitContainer();
            TVDEStyleProc11 = new System.Windows.Forms.TreeView();
            lblDEStyleProc11 = new System.Windows.Forms.Label();
            splitContainer32 = new System.Windows.Forms.SplitContainer();
            TVDEStyleProc12 = new System.Windows.Forms.TreeView();
            lblDEStyleProc12 = new System.Windows.Forms.Label();
            TVDEStyleProc13 = new System.Windows.Forms.TreeView();
            lblDEStyleProc13 = new System.Windows.Forms.Label();
            SpShDEStyle = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            btnDESave = new System.Windows.Forms.Button();
            CalDE = new System.Windows.Forms.MonthCalendar();
            btnDEDateNext = new System.Windows.Forms.Button();
            btnDEDatePre = new System.Windows.Forms.Button();
            txtDEDate = new System.Windows.Forms.TextBox();
            mOpenFile = new System.Windows.Forms.OpenFileDialog();
            label9 = new System.Windows.Forms.Label();
            tabDaily = new System.Windows.Forms.TabPage();
            splitContainer1 = new System.Windows.Forms.SplitContainer();
            lblDEAutoCon = new System.Windows.Forms.Label();
            cmbDEStyle = new System.Windows.Forms.ComboBox();
            label4 = new System.Windows.Forms.Label();
            btnDEMail = new System.Windows.Forms.Button();
            btnDEReport = new System.Windows.Forms.Button();
            SpShDE = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            TC = new System.Windows.Forms.TabControl();
            tabReadFile = new System.Windows.Forms.TabPage();
            splitContainer6 = new System.Windows.Forms.SplitContainer();
            btnReadValidateAll = new System.Windows.Forms.Button();
            btnReadPre = new System.Windows.Forms.Button();
            btnReadNext = new System.Windows.Forms.Button();
            btnReadSaveAll = new System.Windows.Forms.Button();
            btnReadShowAll = new System.Windows.Forms.Button();
            btnReadShowDay = new System.Windows.Forms.Button();
            btnReadValidate = new System.Windows.Forms.Button();
            btnReadSave = new System.Windows.Forms.Button();
            btnReadDel = new System.Windows.Forms.Button();
            btnReadOpen = new System.Windows.Forms.Button();
            txtReadDate = new System.Windows.Forms.TextBox();
            label26 = new System.Windows.Forms.Label();
            CalReadWrite = new System.Windows.Forms.MonthCalendar();
            SpShReadWrite = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabReview = new System.Windows.Forms.TabPage();
            splitContainer22 = new System.Windows.Forms.SplitContainer();
            splitContainer23 = new System.Windows.Forms.SplitContainer();
            TVReviewFilter = new System.Windows.Forms.TreeView();
            label11 = new System.Windows.Forms.Label();
            splitContainer7 = new System.Windows.Forms.SplitContainer();
            btnReviewAvailableDates = new System.Windows.Forms.Button();
            txtReviewDate = new System.Windows.Forms.TextBox();
            btnReviewPreDate = new System.Windows.Forms.Button();
            btnReviewNextDate = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            TVReviewMembers = new System.Windows.Forms.TreeView();
            lblReviewSel = new System.Windows.Forms.Label();
            CalReview = new System.Windows.Forms.MonthCalendar();
            SpShReview = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            lblStyle = new System.Windows.Forms.Label();
            tabStyleDaily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer11)).BeginInit();
            splitContainer11.Panel1.SuspendLayout();
            splitContainer11.Panel2.SuspendLayout();
            splitContainer11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer12)).BeginInit();
            splitContainer12.Panel1.SuspendLayout();
            splitContainer12.Panel2.SuspendLayout();
            splitContainer12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer13)).BeginInit();
            splitContainer13.Panel1.SuspendLayout();
            splitContainer13.Panel2.SuspendLayout();
            splitContainer13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer14)).BeginInit();
            splitContainer14.Panel1.SuspendLayout();
            splitContainer14.Panel2.SuspendLayout();
            splitContainer14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer15)).BeginInit();
            splitContainer15.Panel1.SuspendLayout();
            splitContainer15.Panel2.SuspendLayout();
            splitContainer15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer29)).BeginInit();
            splitContainer29.Panel1.SuspendLayout();
            splitContainer29.Panel2.SuspendLayout();
            splitContainer29.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer30)).BeginInit();
            splitContainer30.Panel1.SuspendLayout();
            splitContainer30.Panel2.SuspendLayout();
            splitContainer30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer31)).BeginInit();
            splitContainer31.Panel1.SuspendLayout();
            splitContainer31.Panel2.SuspendLayout();
            splitContainer31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer32)).BeginInit();
            splitContainer32.Panel1.SuspendLayout();
            splitContainer32.Panel2.SuspendLayout();
            splitContainer32.SuspendLayout();
            tabDaily.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            TC.SuspendLayout();
            tabReadFile.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer6)).BeginInit();
            splitContainer6.Panel1.SuspendLayout();
            splitContainer6.Panel2.SuspendLayout();
            splitContainer6.SuspendLayout();
            tabReview.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer22)).BeginInit();
            splitContainer22.Panel1.SuspendLayout();
            splitContainer22.Panel2.SuspendLayout();
            splitContainer22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer23)).BeginInit();
            splitContainer23.Panel1.SuspendLayout();
            splitContainer23.Panel2.SuspendLayout();
            splitContainer23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(splitContainer7)).BeginInit();
            splitContainer7.Panel1.SuspendLayout();
            splitContainer7.Panel2.SuspendLayout();
            splitContainer7.SuspendLayout();
            SuspendLayout();
            // 
            // btnDEStyleDelete
            // 
            btnDEStyleDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnDEStyleDelete.Location = new System.Drawing.Point(628, 17);
            btnDEStyleDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDEStyleDelete.Name = "btnDEStyleDelete";
            btnDEStyleDelete.Size = new System.Drawing.Size(117, 29);
            btnDEStyleDelete.TabIndex = 202;
            btnDEStyleDelete.Text = "Delete Row";
            btnDEStyleDelete.UseVisualStyleBackColor = true;
            btnDEStyleDelete.Click += btnDEStyleDelete_Click;
            // 
            // lblDEStyleProc1
            // 
            lblDEStyleProc1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDEStyleProc1.Dock = System.Windows.Forms.DockStyle.Top;
            lblDEStyleProc1.Location = new System.Drawing.Point(0, 0);
            lblDEStyleProc1.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEStyleProc1.Name = "lblDEStyleProc1";
            lblDEStyleProc1.Padding = new System.Windows.Forms.Padding(6);
            lblDEStyleProc1.Size = new System.Drawing.Size(319, 32);
            lblDEStyleProc1.TabIndex = 271;
            lblDEStyleProc1.Text = "Processor (Plant)";
            lblDEStyleProc1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVDEStyleProc1
            // 
            TVDEStyleProc1.Dock = System.Windows.Forms.DockStyle.Fill;
            TVDEStyleProc1.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDEStyleProc1.HideSelection = false;
            TVDEStyleProc1.Location = new System.Drawing.Point(0, 32);
            TVDEStyleProc1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVDEStyleProc1.Name = "TVDEStyleProc1";
            TVDEStyleProc1.Size = new System.Drawing.Size(319, 186);
            TVDEStyleProc1.TabIndex = 270;
            TVDEStyleProc1.DrawNode += TV_DrawNode;
            // 
            // label14
            // 
            label14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label14.Dock = System.Windows.Forms.DockStyle.Top;
            label14.Location = new System.Drawing.Point(0, 0);
            label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label14.Name = "label14";
            label14.Padding = new System.Windows.Forms.Padding(6);
            label14.Size = new System.Drawing.Size(376, 32);
            label14.TabIndex = 269;
            label14.Text = "Style";
            label14.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVDEStyleStyle
            // 
            TVDEStyleStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            TVDEStyleStyle.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDEStyleStyle.HideSelection = false;
            TVDEStyleStyle.Location = new System.Drawing.Point(0, 32);
            TVDEStyleStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVDEStyleStyle.Name = "TVDEStyleStyle";
            TVDEStyleStyle.Size = new System.Drawing.Size(376, 186);
            TVDEStyleStyle.TabIndex = 268;
            TVDEStyleStyle.DrawNode += TV_DrawNode;
            TVDEStyleStyle.AfterSelect += TVDEStyleStyle_AfterSelect;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Location = new System.Drawing.Point(48, 3);
            label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label10.Name = "label10";
            label10.Size = new System.Drawing.Size(39, 15);
            label10.TabIndex = 266;
            label10.Text = "Name";
            // 
            // txtDEStyle
            // 
            txtDEStyle.Location = new System.Drawing.Point(44, 21);
            txtDEStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDEStyle.Name = "txtDEStyle";
            txtDEStyle.Size = new System.Drawing.Size(328, 23);
            txtDEStyle.TabIndex = 265;
            // 
            // tabStyleDaily
            // 
            tabStyleDaily.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabStyleDaily.Controls.Add(splitContainer11);
            tabStyleDaily.Location = new System.Drawing.Point(4, 24);
            tabStyleDaily.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabStyleDaily.Name = "tabStyleDaily";
            tabStyleDaily.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabStyleDaily.Size = new System.Drawing.Size(1362, 684);
            tabStyleDaily.TabIndex = 3;
            tabStyleDaily.Text = "Def Style Daily";
            tabStyleDaily.UseVisualStyleBackColor = true;
            // 
            // splitContainer11
            // 
            splitContainer11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer11.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer11.IsSplitterFixed = true;
            splitContainer11.Location = new System.Drawing.Point(4, 3);
            splitContainer11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer11.Name = "splitContainer11";
            splitContainer11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer11.Panel1
            // 
            splitContainer11.Panel1.Controls.Add(btnDEStyleExit);
            splitContainer11.Panel1.Controls.Add(btnDEStyleDelete);
            splitContainer11.Panel1.Controls.Add(txtDEStyle);
            splitContainer11.Panel1.Controls.Add(btnDEStyleAdd);
            splitContainer11.Panel1.Controls.Add(btnDEStyleDeleteAll);
            splitContainer11.Panel1.Controls.Add(label10);
            // 
            // splitContainer11.Panel2
            // 
            splitContainer11.Panel2.Controls.Add(splitContainer12);
            splitContainer11.Size = new System.Drawing.Size(1352, 676);
            splitContainer11.SplitterDistance = 58;
            splitContainer11.SplitterWidth = 5;
            splitContainer11.TabIndex = 404;
            // 
            // btnDEStyleExit
            // 
            btnDEStyleExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            btnDEStyleExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnDEStyleExit.Location = new System.Drawing.Point(751, 17);
            btnDEStyleExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDEStyleExit.Name = "btnDEStyleExit";
            btnDEStyleExit.Size = new System.Drawing.Size(117, 29);
            btnDEStyleExit.TabIndex = 201;
            btnDEStyleExit.Text = "Exit";
            btnDEStyleExit.UseVisualStyleBackColor = true;
            btnDEStyleExit.Click += btnDEStyleExit_Click;
            // 
            // btnDEStyleAdd
            // 
            btnDEStyleAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnDEStyleAdd.Location = new System.Drawing.Point(380, 17);
            btnDEStyleAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDEStyleAdd.Name = "btnDEStyleAdd";
            btnDEStyleAdd.Size = new System.Drawing.Size(117, 29);
            btnDEStyleAdd.TabIndex = 196;
            btnDEStyleAdd.Text = "Add";
            btnDEStyleAdd.UseVisualStyleBackColor = true;
            btnDEStyleAdd.Click += btnDEStyleAdd_Click;
            // 
            // btnDEStyleDeleteAll
            // 
            btnDEStyleDeleteAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnDEStyleDeleteAll.Location = new System.Drawing.Point(504, 17);
            btnDEStyleDeleteAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDEStyleDeleteAll.Name = "btnDEStyleDeleteAll";
            btnDEStyleDeleteAll.Size = new System.Drawing.Size(117, 29);
            btnDEStyleDeleteAll.TabIndex = 200;
            btnDEStyleDeleteAll.Text = "Delete All";
            btnDEStyleDeleteAll.UseVisualStyleBackColor = true;
            btnDEStyleDeleteAll.Click += btnDEStyleDeleteAll_Click;
            // 
            // splitContainer12
            // 
            splitContainer12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer12.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer12.IsSplitterFixed = true;
            splitContainer12.Location = new System.Drawing.Point(0, 0);
            splitContainer12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer12.Name = "splitContainer12";
            splitContainer12.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer12.Panel1
            // 
            splitContainer12.Panel1.Controls.Add(splitContainer13);
            // 
            // splitContainer12.Panel2
            // 
            splitContainer12.Panel2.Controls.Add(splitContainer29);
            splitContainer12.Size = new System.Drawing.Size(1352, 613);
            splitContainer12.SplitterDistance = 220;
            splitContainer12.SplitterWidth = 5;
            splitContainer12.TabIndex = 0;
            // 
            // splitContainer13
            // 
            splitContainer13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer13.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer13.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer13.IsSplitterFixed = true;
            splitContainer13.Location = new System.Drawing.Point(0, 0);
            splitContainer13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer13.Name = "splitContainer13";
            // 
            // splitContainer13.Panel1
            // 
            splitContainer13.Panel1.Controls.Add(TVDEStyleStyle);
            splitContainer13.Panel1.Controls.Add(label14);
            // 
            // splitContainer13.Panel2
            // 
            splitContainer13.Panel2.Controls.Add(splitContainer14);
            splitContainer13.Size = new System.Drawing.Size(1352, 220);
            splitContainer13.SplitterDistance = 378;
            splitContainer13.SplitterWidth = 5;
            splitContainer13.TabIndex = 0;
            // 
            // splitContainer14
            // 
            splitContainer14.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer14.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer14.Location = new System.Drawing.Point(0, 0);
            splitContainer14.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer14.Name = "splitContainer14";
            // 
            // splitContainer14.Panel1
            // 
            splitContainer14.Panel1.Controls.Add(TVDEStyleProc1);
            splitContainer14.Panel1.Controls.Add(lblDEStyleProc1);
            // 
            // splitContainer14.Panel2
            // 
            splitContainer14.Panel2.Controls.Add(splitContainer15);
            splitContainer14.Size = new System.Drawing.Size(969, 220);
            splitContainer14.SplitterDistance = 321;
            splitContainer14.SplitterWidth = 5;
            splitContainer14.TabIndex = 0;
            // 
            // splitContainer15
            // 
            splitContainer15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer15.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer15.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer15.IsSplitterFixed = true;
            splitContainer15.Location = new System.Drawing.Point(0, 0);
            splitContainer15.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer15.Name = "splitContainer15";
            // 
            // splitContainer15.Panel1
            // 
            splitContainer15.Panel1.Controls.Add(TVDEStyleProc2);
            splitContainer15.Panel1.Controls.Add(lblDEStyleProc2);
            // 
            // splitContainer15.Panel2
            // 
            splitContainer15.Panel2.Controls.Add(TVDEStyleProc3);
            splitContainer15.Panel2.Controls.Add(lblDEStyleProc3);
            splitContainer15.Size = new System.Drawing.Size(643, 220);
            splitContainer15.SplitterDistance = 382;
            splitContainer15.SplitterWidth = 5;
            splitContainer15.TabIndex = 0;
            // 
            // TVDEStyleProc2
            // 
            TVDEStyleProc2.Dock = System.Windows.Forms.DockStyle.Fill;
            TVDEStyleProc2.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDEStyleProc2.HideSelection = false;
            TVDEStyleProc2.Location = new System.Drawing.Point(0, 32);
            TVDEStyleProc2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVDEStyleProc2.Name = "TVDEStyleProc2";
            TVDEStyleProc2.Size = new System.Drawing.Size(380, 186);
            TVDEStyleProc2.TabIndex = 268;
            TVDEStyleProc2.DrawNode += TV_DrawNode;
            // 
            // lblDEStyleProc2
            // 
            lblDEStyleProc2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDEStyleProc2.Dock = System.Windows.Forms.DockStyle.Top;
            lblDEStyleProc2.Location = new System.Drawing.Point(0, 0);
            lblDEStyleProc2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEStyleProc2.Name = "lblDEStyleProc2";
            lblDEStyleProc2.Padding = new System.Windows.Forms.Padding(6);
            lblDEStyleProc2.Size = new System.Drawing.Size(380, 32);
            lblDEStyleProc2.TabIndex = 254;
            lblDEStyleProc2.Text = "Processor";
            lblDEStyleProc2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVDEStyleProc3
            // 
            TVDEStyleProc3.Dock = System.Windows.Forms.DockStyle.Fill;
            TVDEStyleProc3.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDEStyleProc3.HideSelection = false;
            TVDEStyleProc3.Location = new System.Drawing.Point(0, 32);
            TVDEStyleProc3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVDEStyleProc3.Name = "TVDEStyleProc3";
            TVDEStyleProc3.Size = new System.Drawing.Size(254, 186);
            TVDEStyleProc3.TabIndex = 255;
            TVDEStyleProc3.DrawNode += TV_DrawNode;
            // 
            // lblDEStyleProc3
            // 
            lblDEStyleProc3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDEStyleProc3.Dock = System.Windows.Forms.DockStyle.Top;
            lblDEStyleProc3.Location = new System.Drawing.Point(0, 0);
            lblDEStyleProc3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEStyleProc3.Name = "lblDEStyleProc3";
            lblDEStyleProc3.Padding = new System.Windows.Forms.Padding(6);
            lblDEStyleProc3.Size = new System.Drawing.Size(254, 32);
            lblDEStyleProc3.TabIndex = 256;
            lblDEStyleProc3.Text = "Transporter";
            lblDEStyleProc3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer29
            // 
            splitContainer29.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer29.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer29.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer29.IsSplitterFixed = true;
            splitContainer29.Location = new System.Drawing.Point(0, 0);
            splitContainer29.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer29.Name = "splitContainer29";
            splitContainer29.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer29.Panel1
            // 
            splitContainer29.Panel1.Controls.Add(splitContainer30);
            // 
            // splitContainer29.Panel2
            // 
            splitContainer29.Panel2.Controls.Add(SpShDEStyle);
            splitContainer29.Size = new System.Drawing.Size(1352, 388);
            splitContainer29.SplitterDistance = 231;
            splitContainer29.SplitterWidth = 5;
            splitContainer29.TabIndex = 2;
            // 
            // splitContainer30
            // 
            splitContainer30.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer30.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer30.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer30.IsSplitterFixed = true;
            splitContainer30.Location = new System.Drawing.Point(0, 0);
            splitContainer30.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer30.Name = "splitContainer30";
            // 
            // splitContainer30.Panel1
            // 
            splitContainer30.Panel1.Controls.Add(TVDEStyleRes);
            splitContainer30.Panel1.Controls.Add(lblDEStyleRes);
            // 
            // splitContainer30.Panel2
            // 
            splitContainer30.Panel2.Controls.Add(splitContainer31);
            splitContainer30.Size = new System.Drawing.Size(1352, 231);
            splitContainer30.SplitterDistance = 378;
            splitContainer30.SplitterWidth = 5;
            splitContainer30.TabIndex = 1;
            // 
            // TVDEStyleRes
            // 
            TVDEStyleRes.Dock = System.Windows.Forms.DockStyle.Fill;
            TVDEStyleRes.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDEStyleRes.HideSelection = false;
            TVDEStyleRes.Location = new System.Drawing.Point(0, 32);
            TVDEStyleRes.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVDEStyleRes.Name = "TVDEStyleRes";
            TVDEStyleRes.Size = new System.Drawing.Size(376, 197);
            TVDEStyleRes.TabIndex = 253;
            TVDEStyleRes.DrawNode += TV_DrawNode;
            TVDEStyleRes.AfterSelect += TVDEStyleRes_AfterSelect;
            // 
            // lblDEStyleRes
            // 
            lblDEStyleRes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDEStyleRes.Dock = System.Windows.Forms.DockStyle.Top;
            lblDEStyleRes.Location = new System.Drawing.Point(0, 0);
            lblDEStyleRes.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEStyleRes.Name = "lblDEStyleRes";
            lblDEStyleRes.Padding = new System.Windows.Forms.Padding(6);
            lblDEStyleRes.Size = new System.Drawing.Size(376, 32);
            lblDEStyleRes.TabIndex = 269;
            lblDEStyleRes.Text = "Resource";
            lblDEStyleRes.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer31
            // 
            splitContainer31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer31.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer31.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer31.IsSplitterFixed = true;
            splitContainer31.Location = new System.Drawing.Point(0, 0);
            splitContainer31.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer31.Name = "splitContainer31";
            // 
            // splitContainer31.Panel1
            // 
            splitContainer31.Panel1.Controls.Add(TVDEStyleProc11);
            splitContainer31.Panel1.Controls.Add(lblDEStyleProc11);
            // 
            // splitContainer31.Panel2
            // 
            splitContainer31.Panel2.Controls.Add(splitContainer32);
            splitContainer31.Size = new System.Drawing.Size(969, 231);
            splitContainer31.SplitterDistance = 379;
            splitContainer31.SplitterWidth = 5;
            splitContainer31.TabIndex = 0;
            // 
            // TVDEStyleProc11
            // 
            TVDEStyleProc11.Dock = System.Windows.Forms.DockStyle.Fill;
            TVDEStyleProc11.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDEStyleProc11.HideSelection = false;
            TVDEStyleProc11.Location = new System.Drawing.Point(0, 32);
            TVDEStyleProc11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVDEStyleProc11.Name = "TVDEStyleProc11";
            TVDEStyleProc11.Size = new System.Drawing.Size(377, 197);
            TVDEStyleProc11.TabIndex = 270;
            TVDEStyleProc11.DrawNode += TV_DrawNode;
            TVDEStyleProc11.NodeMouseDoubleClick += TVDEStyleProc11_NodeMouseDoubleClick;
            // 
            // lblDEStyleProc11
            // 
            lblDEStyleProc11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDEStyleProc11.Dock = System.Windows.Forms.DockStyle.Top;
            lblDEStyleProc11.Location = new System.Drawing.Point(0, 0);
            lblDEStyleProc11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEStyleProc11.Name = "lblDEStyleProc11";
            lblDEStyleProc11.Padding = new System.Windows.Forms.Padding(6);
            lblDEStyleProc11.Size = new System.Drawing.Size(377, 32);
            lblDEStyleProc11.TabIndex = 271;
            lblDEStyleProc11.Text = "Processor 11";
            lblDEStyleProc11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer32
            // 
            splitContainer32.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer32.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer32.Location = new System.Drawing.Point(0, 0);
            splitContainer32.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer32.Name = "splitContainer32";
            // 
            // splitContainer32.Panel1
            // 
            splitContainer32.Panel1.Controls.Add(TVDEStyleProc12);
            splitContainer32.Panel1.Controls.Add(lblDEStyleProc12);
            // 
            // splitContainer32.Panel2
            // 
            splitContainer32.Panel2.Controls.Add(TVDEStyleProc13);
            splitContainer32.Panel2.Controls.Add(lblDEStyleProc13);
            splitContainer32.Size = new System.Drawing.Size(585, 231);
            splitContainer32.SplitterDistance = 293;
            splitContainer32.SplitterWidth = 5;
            splitContainer32.TabIndex = 0;
            // 
            // TVDEStyleProc12
            // 
            TVDEStyleProc12.Dock = System.Windows.Forms.DockStyle.Fill;
            TVDEStyleProc12.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDEStyleProc12.HideSelection = false;
            TVDEStyleProc12.Location = new System.Drawing.Point(0, 32);
            TVDEStyleProc12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVDEStyleProc12.Name = "TVDEStyleProc12";
            TVDEStyleProc12.Size = new System.Drawing.Size(291, 197);
            TVDEStyleProc12.TabIndex = 253;
            TVDEStyleProc12.DrawNode += TV_DrawNode;
            TVDEStyleProc12.NodeMouseDoubleClick += TVDEStyleProc12_NodeMouseDoubleClick;
            // 
            // lblDEStyleProc12
            // 
            lblDEStyleProc12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDEStyleProc12.Dock = System.Windows.Forms.DockStyle.Top;
            lblDEStyleProc12.Location = new System.Drawing.Point(0, 0);
            lblDEStyleProc12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEStyleProc12.Name = "lblDEStyleProc12";
            lblDEStyleProc12.Padding = new System.Windows.Forms.Padding(6);
            lblDEStyleProc12.Size = new System.Drawing.Size(291, 32);
            lblDEStyleProc12.TabIndex = 254;
            lblDEStyleProc12.Text = "Processor 12";
            lblDEStyleProc12.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // TVDEStyleProc13
            // 
            TVDEStyleProc13.Dock = System.Windows.Forms.DockStyle.Fill;
            TVDEStyleProc13.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVDEStyleProc13.HideSelection = false;
            TVDEStyleProc13.Location = new System.Drawing.Point(0, 32);
            TVDEStyleProc13.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVDEStyleProc13.Name = "TVDEStyleProc13";
            TVDEStyleProc13.Size = new System.Drawing.Size(285, 197);
            TVDEStyleProc13.TabIndex = 255;
            TVDEStyleProc13.DrawNode += TV_DrawNode;
            TVDEStyleProc13.NodeMouseDoubleClick += TVDEStyleProc13_NodeMouseDoubleClick;
            // 
            // lblDEStyleProc13
            // 
            lblDEStyleProc13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblDEStyleProc13.Dock = System.Windows.Forms.DockStyle.Top;
            lblDEStyleProc13.Location = new System.Drawing.Point(0, 0);
            lblDEStyleProc13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEStyleProc13.Name = "lblDEStyleProc13";
            lblDEStyleProc13.Padding = new System.Windows.Forms.Padding(6);
            lblDEStyleProc13.Size = new System.Drawing.Size(285, 32);
            lblDEStyleProc13.TabIndex = 256;
            lblDEStyleProc13.Text = "Processor 13";
            lblDEStyleProc13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // SpShDEStyle
            // 
            SpShDEStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            SpShDEStyle.Location = new System.Drawing.Point(0, 0);
            SpShDEStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SpShDEStyle.Name = "SpShDEStyle";
            SpShDEStyle.Size = new System.Drawing.Size(1350, 150);
            SpShDEStyle.TabIndex = 1;
            SpShDEStyle.Text = "spreadsheetControl1";
            SpShDEStyle.CustomDrawColumnHeader += SpShDEStyle_CustomDrawColumnHeader;
            SpShDEStyle.MouseClick += SpShDEStyle_MouseClick;
            // 
            // btnDESave
            // 
            btnDESave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnDESave.Location = new System.Drawing.Point(1038, 20);
            btnDESave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDESave.Name = "btnDESave";
            btnDESave.Size = new System.Drawing.Size(117, 29);
            btnDESave.TabIndex = 275;
            btnDESave.Text = "Save";
            btnDESave.UseVisualStyleBackColor = true;
            btnDESave.Click += btnDESave_Click;
            // 
            // CalDE
            // 
            CalDE.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CalDE.Location = new System.Drawing.Point(35, 0);
            CalDE.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            CalDE.Name = "CalDE";
            CalDE.TabIndex = 274;
            CalDE.Visible = false;
            CalDE.DateSelected += xCalDE_DateSelected;
            // 
            // btnDEDateNext
            // 
            btnDEDateNext.Location = new System.Drawing.Point(489, 32);
            btnDEDateNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDEDateNext.Name = "btnDEDateNext";
            btnDEDateNext.Size = new System.Drawing.Size(41, 27);
            btnDEDateNext.TabIndex = 273;
            btnDEDateNext.Text = ">";
            btnDEDateNext.UseVisualStyleBackColor = true;
            btnDEDateNext.Click += btnDEDateNext_Click;
            // 
            // btnDEDatePre
            // 
            btnDEDatePre.Location = new System.Drawing.Point(282, 33);
            btnDEDatePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDEDatePre.Name = "btnDEDatePre";
            btnDEDatePre.Size = new System.Drawing.Size(41, 27);
            btnDEDatePre.TabIndex = 272;
            btnDEDatePre.Text = "<";
            btnDEDatePre.UseVisualStyleBackColor = true;
            btnDEDatePre.Click += btnDEDatePre_Click;
            // 
            // txtDEDate
            // 
            txtDEDate.Location = new System.Drawing.Point(330, 36);
            txtDEDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtDEDate.Name = "txtDEDate";
            txtDEDate.Size = new System.Drawing.Size(151, 23);
            txtDEDate.TabIndex = 271;
            txtDEDate.DoubleClick += txtDEDate_DoubleClick;
            // 
            // mOpenFile
            // 
            mOpenFile.FileName = "openFileDialog1";
            // 
            // label9
            // 
            label9.AutoSize = true;
            label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label9.Location = new System.Drawing.Point(332, 14);
            label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label9.Name = "label9";
            label9.Size = new System.Drawing.Size(34, 16);
            label9.TabIndex = 270;
            label9.Text = "Date";
            label9.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabDaily
            // 
            tabDaily.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabDaily.Controls.Add(splitContainer1);
            tabDaily.Location = new System.Drawing.Point(4, 24);
            tabDaily.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabDaily.Name = "tabDaily";
            tabDaily.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabDaily.Size = new System.Drawing.Size(1362, 684);
            tabDaily.TabIndex = 2;
            tabDaily.Text = "Daily";
            tabDaily.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new System.Drawing.Point(4, 3);
            splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(lblDEAutoCon);
            splitContainer1.Panel1.Controls.Add(cmbDEStyle);
            splitContainer1.Panel1.Controls.Add(label4);
            splitContainer1.Panel1.Controls.Add(txtDEDate);
            splitContainer1.Panel1.Controls.Add(btnDEMail);
            splitContainer1.Panel1.Controls.Add(btnDEReport);
            splitContainer1.Panel1.Controls.Add(label9);
            splitContainer1.Panel1.Controls.Add(btnDEDatePre);
            splitContainer1.Panel1.Controls.Add(btnDEDateNext);
            splitContainer1.Panel1.Controls.Add(btnDESave);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(CalDE);
            splitContainer1.Panel2.Controls.Add(SpShDE);
            splitContainer1.Size = new System.Drawing.Size(1352, 676);
            splitContainer1.SplitterDistance = 63;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 395;
            // 
            // lblDEAutoCon
            // 
            lblDEAutoCon.AutoSize = true;
            lblDEAutoCon.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
            lblDEAutoCon.Location = new System.Drawing.Point(690, 30);
            lblDEAutoCon.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblDEAutoCon.Name = "lblDEAutoCon";
            lblDEAutoCon.Size = new System.Drawing.Size(123, 16);
            lblDEAutoCon.TabIndex = 401;
            lblDEAutoCon.Text = "Auto Consumption";
            lblDEAutoCon.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            // 
            // cmbDEStyle
            // 
            cmbDEStyle.FormattingEnabled = true;
            cmbDEStyle.Location = new System.Drawing.Point(4, 33);
            cmbDEStyle.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            cmbDEStyle.Name = "cmbDEStyle";
            cmbDEStyle.Size = new System.Drawing.Size(271, 23);
            cmbDEStyle.TabIndex = 400;
            cmbDEStyle.SelectedIndexChanged += cmbDEStyle_SelectedIndexChanged;
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label4.Location = new System.Drawing.Point(31, 13);
            label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(37, 16);
            label4.TabIndex = 399;
            label4.Text = "Style";
            label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnDEMail
            // 
            btnDEMail.Location = new System.Drawing.Point(1286, 18);
            btnDEMail.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDEMail.Name = "btnDEMail";
            btnDEMail.Size = new System.Drawing.Size(57, 29);
            btnDEMail.TabIndex = 385;
            btnDEMail.Text = "M";
            btnDEMail.UseVisualStyleBackColor = true;
            btnDEMail.Click += btnDEMail_Click;
            // 
            // btnDEReport
            // 
            btnDEReport.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            btnDEReport.Location = new System.Drawing.Point(1162, 20);
            btnDEReport.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnDEReport.Name = "btnDEReport";
            btnDEReport.Size = new System.Drawing.Size(117, 29);
            btnDEReport.TabIndex = 282;
            btnDEReport.Text = "Reports";
            btnDEReport.UseVisualStyleBackColor = true;
            btnDEReport.Click += btnDEReport_Click;
            // 
            // SpShDE
            // 
            SpShDE.Dock = System.Windows.Forms.DockStyle.Fill;
            SpShDE.Location = new System.Drawing.Point(0, 0);
            SpShDE.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SpShDE.Name = "SpShDE";
            SpShDE.Size = new System.Drawing.Size(1350, 606);
            SpShDE.TabIndex = 275;
            SpShDE.Text = "spreadsheetControl1";
            SpShDE.PopupMenuShowing += SpShDE_PopupMenuShowing;
            SpShDE.CustomDrawColumnHeader += SpShDE_CustomDrawColumnHeader;
            SpShDE.MouseClick += SpShDE_MouseClick;
            // 
            // TC
            // 
            TC.Controls.Add(tabDaily);
            TC.Controls.Add(tabReadFile);
            TC.Controls.Add(tabReview);
            TC.Controls.Add(tabStyleDaily);
            TC.Dock = System.Windows.Forms.DockStyle.Fill;
            TC.Location = new System.Drawing.Point(0, 37);
            TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.Size = new System.Drawing.Size(1370, 712);
            TC.TabIndex = 252;
            TC.SelectedIndexChanged += TC_SelectedIndexChanged;
            // 
            // tabReadFile
            // 
            tabReadFile.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabReadFile.Controls.Add(splitContainer6);
            tabReadFile.Location = new System.Drawing.Point(4, 24);
            tabReadFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabReadFile.Name = "tabReadFile";
            tabReadFile.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabReadFile.Size = new System.Drawing.Size(1362, 684);
            tabReadFile.TabIndex = 8;
            tabReadFile.Text = "Read File";
            tabReadFile.UseVisualStyleBackColor = true;
            // 
            // splitContainer6
            // 
            splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer6.IsSplitterFixed = true;
            splitContainer6.Location = new System.Drawing.Point(4, 3);
            splitContainer6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer6.Name = "splitContainer6";
            splitContainer6.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer6.Panel1
            // 
            splitContainer6.Panel1.Controls.Add(btnReadValidateAll);
            splitContainer6.Panel1.Controls.Add(btnReadPre);
            splitContainer6.Panel1.Controls.Add(btnReadNext);
            splitContainer6.Panel1.Controls.Add(btnReadSaveAll);
            splitContainer6.Panel1.Controls.Add(btnReadShowAll);
            splitContainer6.Panel1.Controls.Add(btnReadShowDay);
            splitContainer6.Panel1.Controls.Add(btnReadValidate);
            splitContainer6.Panel1.Controls.Add(btnReadSave);
            splitContainer6.Panel1.Controls.Add(btnReadDel);
            splitContainer6.Panel1.Controls.Add(btnReadOpen);
            splitContainer6.Panel1.Controls.Add(txtReadDate);
            splitContainer6.Panel1.Controls.Add(label26);
            // 
            // splitContainer6.Panel2
            // 
            splitContainer6.Panel2.Controls.Add(CalReadWrite);
            splitContainer6.Panel2.Controls.Add(SpShReadWrite);
            splitContainer6.Size = new System.Drawing.Size(1352, 676);
            splitContainer6.SplitterDistance = 69;
            splitContainer6.SplitterWidth = 5;
            splitContainer6.TabIndex = 0;
            // 
            // btnReadValidateAll
            // 
            btnReadValidateAll.Location = new System.Drawing.Point(1104, 29);
            btnReadValidateAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnReadValidateAll.Name = "btnReadValidateAll";
            btnReadValidateAll.Size = new System.Drawing.Size(132, 27);
            btnReadValidateAll.TabIndex = 291;
            btnReadValidateAll.Text = "Validate All";
            btnReadValidateAll.UseVisualStyleBackColor = true;
            btnReadValidateAll.Click += btnReadValidateAll_Click;
            // 
            // btnReadPre
            // 
            btnReadPre.Location = new System.Drawing.Point(24, 29);
            btnReadPre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnReadPre.Name = "btnReadPre";
            btnReadPre.Size = new System.Drawing.Size(41, 27);
            btnReadPre.TabIndex = 289;
            btnReadPre.Text = "<";
            btnReadPre.UseVisualStyleBackColor = true;
            btnReadPre.Click += btnReadPre_Click;
            // 
            // btnReadNext
            // 
            btnReadNext.Location = new System.Drawing.Point(206, 29);
            btnReadNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnReadNext.Name = "btnReadNext";
            btnReadNext.Size = new System.Drawing.Size(41, 27);
            btnReadNext.TabIndex = 290;
            btnReadNext.Text = ">";
            btnReadNext.UseVisualStyleBackColor = true;
            btnReadNext.Click += btnReadNext_Click;
            // 
            // btnReadSaveAll
            // 
            btnReadSaveAll.Location = new System.Drawing.Point(1242, 29);
            btnReadSaveAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnReadSaveAll.Name = "btnReadSaveAll";
            btnReadSaveAll.Size = new System.Drawing.Size(132, 27);
            btnReadSaveAll.TabIndex = 288;
            btnReadSaveAll.Text = "Save All";
            btnReadSaveAll.UseVisualStyleBackColor = true;
            btnReadSaveAll.Click += btnReadSaveAll_Click;
            // 
            // btnReadShowAll
            // 
            btnReadShowAll.Location = new System.Drawing.Point(1381, 29);
            btnReadShowAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnReadShowAll.Name = "btnReadShowAll";
            btnReadShowAll.Size = new System.Drawing.Size(132, 27);
            btnReadShowAll.TabIndex = 287;
            btnReadShowAll.Text = "Show All";
            btnReadShowAll.UseVisualStyleBackColor = true;
            btnReadShowAll.Click += btnReadShowAll_Click;
            // 
            // btnReadShowDay
            // 
            btnReadShowDay.Location = new System.Drawing.Point(873, 29);
            btnReadShowDay.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnReadShowDay.Name = "btnReadShowDay";
            btnReadShowDay.Size = new System.Drawing.Size(132, 27);
            btnReadShowDay.TabIndex = 286;
            btnReadShowDay.Text = "ShowByDay";
            btnReadShowDay.UseVisualStyleBackColor = true;
            btnReadShowDay.Click += btnReadShowDay_Click;
            // 
            // btnReadValidate
            // 
            btnReadValidate.Location = new System.Drawing.Point(456, 29);
            btnReadValidate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnReadValidate.Name = "btnReadValidate";
            btnReadValidate.Size = new System.Drawing.Size(132, 27);
            btnReadValidate.TabIndex = 284;
            btnReadValidate.Text = "Validate";
            btnReadValidate.UseVisualStyleBackColor = true;
            btnReadValidate.Click += btnReadValidate_Click;
            // 
            // btnReadSave
            // 
            btnReadSave.Location = new System.Drawing.Point(595, 29);
            btnReadSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnReadSave.Name = "btnReadSave";
            btnReadSave.Size = new System.Drawing.Size(132, 27);
            btnReadSave.TabIndex = 283;
            btnReadSave.Text = "Save";
            btnReadSave.UseVisualStyleBackColor = true;
            btnReadSave.Click += btnReadSave_Click;
            // 
            // btnReadDel
            // 
            btnReadDel.Location = new System.Drawing.Point(734, 29);
            btnReadDel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnReadDel.Name = "btnReadDel";
            btnReadDel.Size = new System.Drawing.Size(132, 27);
            btnReadDel.TabIndex = 281;
            btnReadDel.Text = "Delete";
            btnReadDel.UseVisualStyleBackColor = true;
            btnReadDel.Click += btnReadDel_Click;
            // 
            // btnReadOpen
            // 
            btnReadOpen.Location = new System.Drawing.Point(317, 29);
            btnReadOpen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnReadOpen.Name = "btnReadOpen";
            btnReadOpen.Size = new System.Drawing.Size(132, 27);
            btnReadOpen.TabIndex = 274;
            btnReadOpen.Text = "Open";
            btnReadOpen.UseVisualStyleBackColor = true;
            btnReadOpen.Click += btnReadOpen_Click;
            // 
            // txtReadDate
            // 
            txtReadDate.Location = new System.Drawing.Point(75, 29);
            txtReadDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtReadDate.Name = "txtReadDate";
            txtReadDate.Size = new System.Drawing.Size(124, 23);
            txtReadDate.TabIndex = 276;
            txtReadDate.DoubleClick += txtReadDate_DoubleClick;
            // 
            // label26
            // 
            label26.AutoSize = true;
            label26.Location = new System.Drawing.Point(78, 12);
            label26.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label26.Name = "label26";
            label26.Size = new System.Drawing.Size(31, 15);
            label26.TabIndex = 277;
            label26.Text = "Date";
            // 
            // CalReadWrite
            // 
            CalReadWrite.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CalReadWrite.Location = new System.Drawing.Point(24, 23);
            CalReadWrite.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            CalReadWrite.Name = "CalReadWrite";
            CalReadWrite.TabIndex = 275;
            CalReadWrite.Visible = false;
            CalReadWrite.DateSelected += CalRead_DateSelected;
            // 
            // SpShReadWrite
            // 
            SpShReadWrite.Dock = System.Windows.Forms.DockStyle.Fill;
            SpShReadWrite.Location = new System.Drawing.Point(0, 0);
            SpShReadWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SpShReadWrite.Name = "SpShReadWrite";
            SpShReadWrite.Size = new System.Drawing.Size(1350, 600);
            SpShReadWrite.TabIndex = 0;
            SpShReadWrite.Text = "spreadsheetControl1";
            SpShReadWrite.PopupMenuShowing += SpShRead_PopupMenuShowing;
            // 
            // tabReview
            // 
            tabReview.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            tabReview.Controls.Add(splitContainer22);
            tabReview.Location = new System.Drawing.Point(4, 24);
            tabReview.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabReview.Name = "tabReview";
            tabReview.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            tabReview.Size = new System.Drawing.Size(1362, 684);
            tabReview.TabIndex = 7;
            tabReview.Text = "Review Data";
            tabReview.UseVisualStyleBackColor = true;
            // 
            // splitContainer22
            // 
            splitContainer22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer22.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer22.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer22.IsSplitterFixed = true;
            splitContainer22.Location = new System.Drawing.Point(4, 3);
            splitContainer22.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer22.Name = "splitContainer22";
            // 
            // splitContainer22.Panel1
            // 
            splitContainer22.Panel1.Controls.Add(splitContainer23);
            // 
            // splitContainer22.Panel2
            // 
            splitContainer22.Panel2.Controls.Add(CalReview);
            splitContainer22.Panel2.Controls.Add(SpShReview);
            splitContainer22.Size = new System.Drawing.Size(1352, 676);
            splitContainer22.SplitterDistance = 233;
            splitContainer22.SplitterWidth = 5;
            splitContainer22.TabIndex = 282;
            // 
            // splitContainer23
            // 
            splitContainer23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer23.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer23.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer23.IsSplitterFixed = true;
            splitContainer23.Location = new System.Drawing.Point(0, 0);
            splitContainer23.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer23.Name = "splitContainer23";
            splitContainer23.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer23.Panel1
            // 
            splitContainer23.Panel1.Controls.Add(TVReviewFilter);
            splitContainer23.Panel1.Controls.Add(label11);
            // 
            // splitContainer23.Panel2
            // 
            splitContainer23.Panel2.Controls.Add(splitContainer7);
            splitContainer23.Size = new System.Drawing.Size(233, 676);
            splitContainer23.SplitterDistance = 150;
            splitContainer23.SplitterWidth = 5;
            splitContainer23.TabIndex = 0;
            // 
            // TVReviewFilter
            // 
            TVReviewFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            TVReviewFilter.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVReviewFilter.HideSelection = false;
            TVReviewFilter.Location = new System.Drawing.Point(0, 32);
            TVReviewFilter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVReviewFilter.Name = "TVReviewFilter";
            TVReviewFilter.Size = new System.Drawing.Size(231, 116);
            TVReviewFilter.TabIndex = 269;
            TVReviewFilter.DrawNode += TV_DrawNode;
            TVReviewFilter.AfterSelect += TVReviewFilter_AfterSelect;
            // 
            // label11
            // 
            label11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            label11.Dock = System.Windows.Forms.DockStyle.Top;
            label11.Location = new System.Drawing.Point(0, 0);
            label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label11.Name = "label11";
            label11.Padding = new System.Windows.Forms.Padding(6);
            label11.Size = new System.Drawing.Size(231, 32);
            label11.TabIndex = 243;
            label11.Text = "Filter";
            label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // splitContainer7
            // 
            splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            splitContainer7.IsSplitterFixed = true;
            splitContainer7.Location = new System.Drawing.Point(0, 0);
            splitContainer7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            splitContainer7.Name = "splitContainer7";
            splitContainer7.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            splitContainer7.Panel1.Controls.Add(btnReviewAvailableDates);
            splitContainer7.Panel1.Controls.Add(txtReviewDate);
            splitContainer7.Panel1.Controls.Add(btnReviewPreDate);
            splitContainer7.Panel1.Controls.Add(btnReviewNextDate);
            splitContainer7.Panel1.Controls.Add(label2);
            // 
            // splitContainer7.Panel2
            // 
            splitContainer7.Panel2.Controls.Add(TVReviewMembers);
            splitContainer7.Panel2.Controls.Add(lblReviewSel);
            splitContainer7.Size = new System.Drawing.Size(233, 521);
            splitContainer7.SplitterDistance = 104;
            splitContainer7.SplitterWidth = 5;
            splitContainer7.TabIndex = 271;
            // 
            // btnReviewAvailableDates
            // 
            btnReviewAvailableDates.Location = new System.Drawing.Point(4, 59);
            btnReviewAvailableDates.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnReviewAvailableDates.Name = "btnReviewAvailableDates";
            btnReviewAvailableDates.Size = new System.Drawing.Size(224, 27);
            btnReviewAvailableDates.TabIndex = 285;
            btnReviewAvailableDates.Text = "Available Dates";
            btnReviewAvailableDates.UseVisualStyleBackColor = true;
            btnReviewAvailableDates.Click += btnReviewAvailableDates_Click;
            // 
            // txtReviewDate
            // 
            txtReviewDate.Location = new System.Drawing.Point(51, 29);
            txtReviewDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            txtReviewDate.Name = "txtReviewDate";
            txtReviewDate.Size = new System.Drawing.Size(128, 23);
            txtReviewDate.TabIndex = 277;
            txtReviewDate.DoubleClick += txtReviewDate_DoubleClick;
            // 
            // btnReviewPreDate
            // 
            btnReviewPreDate.Location = new System.Drawing.Point(4, 27);
            btnReviewPreDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnReviewPreDate.Name = "btnReviewPreDate";
            btnReviewPreDate.Size = new System.Drawing.Size(41, 27);
            btnReviewPreDate.TabIndex = 278;
            btnReviewPreDate.Text = "<";
            btnReviewPreDate.UseVisualStyleBackColor = true;
            btnReviewPreDate.Click += btnReviewPreDate_Click;
            // 
            // btnReviewNextDate
            // 
            btnReviewNextDate.Location = new System.Drawing.Point(187, 25);
            btnReviewNextDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            btnReviewNextDate.Name = "btnReviewNextDate";
            btnReviewNextDate.Size = new System.Drawing.Size(41, 27);
            btnReviewNextDate.TabIndex = 279;
            btnReviewNextDate.Text = ">";
            btnReviewNextDate.UseVisualStyleBackColor = true;
            btnReviewNextDate.Click += btnReviewNextDate_Click;
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            label2.Location = new System.Drawing.Point(56, 7);
            label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(34, 16);
            label2.TabIndex = 276;
            label2.Text = "Date";
            label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TVReviewMembers
            // 
            TVReviewMembers.Dock = System.Windows.Forms.DockStyle.Fill;
            TVReviewMembers.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            TVReviewMembers.HideSelection = false;
            TVReviewMembers.Location = new System.Drawing.Point(0, 32);
            TVReviewMembers.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            TVReviewMembers.Name = "TVReviewMembers";
            TVReviewMembers.Size = new System.Drawing.Size(231, 378);
            TVReviewMembers.TabIndex = 270;
            TVReviewMembers.DrawNode += TV_DrawNode;
            TVReviewMembers.AfterSelect += TVReviewMembers_AfterSelect;
            // 
            // lblReviewSel
            // 
            lblReviewSel.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            lblReviewSel.Dock = System.Windows.Forms.DockStyle.Top;
            lblReviewSel.Location = new System.Drawing.Point(0, 0);
            lblReviewSel.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblReviewSel.Name = "lblReviewSel";
            lblReviewSel.Padding = new System.Windows.Forms.Padding(6);
            lblReviewSel.Size = new System.Drawing.Size(231, 32);
            lblReviewSel.TabIndex = 243;
            lblReviewSel.Text = "Resource";
            lblReviewSel.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // CalReview
            // 
            CalReview.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            CalReview.Location = new System.Drawing.Point(27, 21);
            CalReview.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            CalReview.Name = "CalReview";
            CalReview.TabIndex = 282;
            CalReview.Visible = false;
            CalReview.DateSelected += CalReview_DateSelected;
            // 
            // SpShReview
            // 
            SpShReview.Dock = System.Windows.Forms.DockStyle.Fill;
            SpShReview.Location = new System.Drawing.Point(0, 0);
            SpShReview.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            SpShReview.Name = "SpShReview";
            SpShReview.Size = new System.Drawing.Size(1112, 674);
            SpShReview.TabIndex = 281;
            SpShReview.Text = "spreadsheetControl1";
            SpShReview.PopupMenuShowing += SpShReview_PopupMenuShowing;
            SpShReview.CustomDrawColumnHeader += SpShReview_CustomDrawColumnHeader;
            // 
            // lblStyle
            // 
            lblStyle.BackColor = System.Drawing.Color.FromArgb(224, 224, 224);
            lblStyle.Dock = System.Windows.Forms.DockStyle.Top;
            lblStyle.Font = new System.Drawing.Font("Arial", 15.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            lblStyle.ForeColor = System.Drawing.Color.FromArgb(0, 0, 192);
            lblStyle.Location = new System.Drawing.Point(0, 0);
            lblStyle.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            lblStyle.Name = "lblStyle";
            lblStyle.Size = new System.Drawing.Size(1370, 37);
            lblStyle.TabIndex = 253;
            lblStyle.Text = "-";
            lblStyle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // frmPTMRT_MCOnSite
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            BackColor = System.Drawing.Color.White;
            ClientSize = new System.Drawing.Size(1370, 749);
            Controls.Add(TC);
            Controls.Add(lblStyle);
            Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "frmPTMRT_MCOnSite";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            Text = "123";
            Load += frmPTMRT_MCOnSite_Load;
            tabStyleDaily.ResumeLayout(false);
            splitContainer11.Panel1.ResumeLayout(false);
            splitContainer11.Panel1.PerformLayout();
            splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer11)).EndInit();
            splitContainer11.ResumeLayout(false);
            splitContainer12.Panel1.ResumeLayout(false);
            splitContainer12.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer12)).EndInit();
            splitContainer12.ResumeLayout(false);
            splitContainer13.Panel1.ResumeLayout(false);
            splitContainer13.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer13)).EndInit();
            splitContainer13.ResumeLayout(false);
            splitContainer14.Panel1.ResumeLayout(false);
            splitContainer14.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer14)).EndInit();
            splitContainer14.ResumeLayout(false);
            splitContainer15.Panel1.ResumeLayout(false);
            splitContainer15.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer15)).EndInit();
            splitContainer15.ResumeLayout(false);
            splitContainer29.Panel1.ResumeLayout(false);
            splitContainer29.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer29)).EndInit();
            splitContainer29.ResumeLayout(false);
            splitContainer30.Panel1.ResumeLayout(false);
            splitContainer30.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer30)).EndInit();
            splitContainer30.ResumeLayout(false);
            splitContainer31.Panel1.ResumeLayout(false);
            splitContainer31.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer31)).EndInit();
            splitContainer31.ResumeLayout(false);
            splitContainer32.Panel1.ResumeLayout(false);
            splitContainer32.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer32)).EndInit();
            splitContainer32.ResumeLayout(false);
            tabDaily.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer1)).EndInit();
            splitContainer1.ResumeLayout(false);
            TC.ResumeLayout(false);
            tabReadFile.ResumeLayout(false);
            splitContainer6.Panel1.ResumeLayout(false);
            splitContainer6.Panel1.PerformLayout();
            splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer6)).EndInit();
            splitContainer6.ResumeLayout(false);
            tabReview.ResumeLayout(false);
            splitContainer22.Panel1.ResumeLayout(false);
            splitContainer22.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer22)).EndInit();
            splitContainer22.ResumeLayout(false);
            splitContainer23.Panel1.ResumeLayout(false);
            splitContainer23.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer23)).EndInit();
            splitContainer23.ResumeLayout(false);
            splitContainer7.Panel1.ResumeLayout(false);
            splitContainer7.Panel1.PerformLayout();
            splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(splitContainer7)).EndInit();
            splitContainer7.ResumeLayout(false);
            ResumeLayout(false);
        }
        #endregion

    }
}
