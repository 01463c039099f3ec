namespace DaldaDex
{
    partial class frmPTMRT_ResStock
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTMRT_ResStock));
            this.TC = new System.Windows.Forms.TabControl();
            this.tabGen = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.txtGenDate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.btnGenDatePre = new System.Windows.Forms.Button();
            this.btnGenDateNext = new System.Windows.Forms.Button();
            this.btnGenWriteAll = new System.Windows.Forms.Button();
            this.btnGenReadAll = new System.Windows.Forms.Button();
            this.btnGenShowAll = new System.Windows.Forms.Button();
            this.cmbGenStyle = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnGenSave = new System.Windows.Forms.Button();
            this.btnGenDelete = new System.Windows.Forms.Button();
            this.splitContainer33 = new System.Windows.Forms.SplitContainer();
            this.TVGenDates = new System.Windows.Forms.TreeView();
            this.lblResSS = new System.Windows.Forms.Label();
            this.CalGen = new System.Windows.Forms.MonthCalendar();
            this.SpShGen = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabStyleGen = new System.Windows.Forms.TabPage();
            this.splitContainer20 = new System.Windows.Forms.SplitContainer();
            this.btnDefWrite = new System.Windows.Forms.Button();
            this.btnDefRead = new System.Windows.Forms.Button();
            this.btnDefNewList = new System.Windows.Forms.Button();
            this.btnGenStyleAdd = new System.Windows.Forms.Button();
            this.txtStyleName = new System.Windows.Forms.TextBox();
            this.btnGenStyleDelete = new System.Windows.Forms.Button();
            this.btnGenStyleExit = new System.Windows.Forms.Button();
            this.lblName = new System.Windows.Forms.Label();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.TVDefStyle = new System.Windows.Forms.TreeView();
            this.label6 = new System.Windows.Forms.Label();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.TVDefProc = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.TVDefResource = new System.Windows.Forms.TreeView();
            this.Resource = new System.Windows.Forms.Label();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.TC.SuspendLayout();
            this.tabGen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer33)).BeginInit();
            this.splitContainer33.Panel1.SuspendLayout();
            this.splitContainer33.Panel2.SuspendLayout();
            this.splitContainer33.SuspendLayout();
            this.tabStyleGen.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).BeginInit();
            this.splitContainer20.Panel1.SuspendLayout();
            this.splitContainer20.Panel2.SuspendLayout();
            this.splitContainer20.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.SuspendLayout();
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabGen);
            this.TC.Controls.Add(this.tabStyleGen);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(3, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1267, 675);
            this.TC.TabIndex = 0;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabGen
            // 
            this.tabGen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabGen.Controls.Add(this.splitContainer2);
            this.tabGen.Location = new System.Drawing.Point(4, 22);
            this.tabGen.Name = "tabGen";
            this.tabGen.Padding = new System.Windows.Forms.Padding(3);
            this.tabGen.Size = new System.Drawing.Size(1259, 649);
            this.tabGen.TabIndex = 0;
            this.tabGen.Text = "Stock";
            this.tabGen.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.txtGenDate);
            this.splitContainer2.Panel1.Controls.Add(this.label2);
            this.splitContainer2.Panel1.Controls.Add(this.btnGenDatePre);
            this.splitContainer2.Panel1.Controls.Add(this.btnGenDateNext);
            this.splitContainer2.Panel1.Controls.Add(this.btnGenWriteAll);
            this.splitContainer2.Panel1.Controls.Add(this.btnGenReadAll);
            this.splitContainer2.Panel1.Controls.Add(this.btnGenShowAll);
            this.splitContainer2.Panel1.Controls.Add(this.cmbGenStyle);
            this.splitContainer2.Panel1.Controls.Add(this.label5);
            this.splitContainer2.Panel1.Controls.Add(this.btnGenSave);
            this.splitContainer2.Panel1.Controls.Add(this.btnGenDelete);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer33);
            this.splitContainer2.Size = new System.Drawing.Size(1251, 641);
            this.splitContainer2.SplitterDistance = 57;
            this.splitContainer2.TabIndex = 121;
            // 
            // txtGenDate
            // 
            this.txtGenDate.Location = new System.Drawing.Point(817, 24);
            this.txtGenDate.Name = "txtGenDate";
            this.txtGenDate.Size = new System.Drawing.Size(130, 20);
            this.txtGenDate.TabIndex = 403;
            this.txtGenDate.TextChanged += new System.EventHandler(this.txtGenDate_TextChanged);
            this.txtGenDate.DoubleClick += new System.EventHandler(this.txtGenDate_DoubleClick);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(820, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(34, 16);
            this.label2.TabIndex = 402;
            this.label2.Text = "Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnGenDatePre
            // 
            this.btnGenDatePre.Location = new System.Drawing.Point(776, 23);
            this.btnGenDatePre.Name = "btnGenDatePre";
            this.btnGenDatePre.Size = new System.Drawing.Size(35, 23);
            this.btnGenDatePre.TabIndex = 404;
            this.btnGenDatePre.Text = "<";
            this.btnGenDatePre.UseVisualStyleBackColor = true;
            this.btnGenDatePre.Click += new System.EventHandler(this.btnGenDatePre_Click);
            // 
            // btnGenDateNext
            // 
            this.btnGenDateNext.Location = new System.Drawing.Point(953, 22);
            this.btnGenDateNext.Name = "btnGenDateNext";
            this.btnGenDateNext.Size = new System.Drawing.Size(35, 23);
            this.btnGenDateNext.TabIndex = 405;
            this.btnGenDateNext.Text = ">";
            this.btnGenDateNext.UseVisualStyleBackColor = true;
            this.btnGenDateNext.Click += new System.EventHandler(this.btnGenDateNext_Click);
            // 
            // btnGenWriteAll
            // 
            this.btnGenWriteAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenWriteAll.Location = new System.Drawing.Point(582, 21);
            this.btnGenWriteAll.Name = "btnGenWriteAll";
            this.btnGenWriteAll.Size = new System.Drawing.Size(87, 25);
            this.btnGenWriteAll.TabIndex = 400;
            this.btnGenWriteAll.Text = "WriteAll";
            this.btnGenWriteAll.UseVisualStyleBackColor = true;
            this.btnGenWriteAll.Click += new System.EventHandler(this.btnGenWriteAll_Click);
            // 
            // btnGenReadAll
            // 
            this.btnGenReadAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenReadAll.Location = new System.Drawing.Point(675, 21);
            this.btnGenReadAll.Name = "btnGenReadAll";
            this.btnGenReadAll.Size = new System.Drawing.Size(87, 25);
            this.btnGenReadAll.TabIndex = 401;
            this.btnGenReadAll.Text = "Read All";
            this.btnGenReadAll.UseVisualStyleBackColor = true;
            this.btnGenReadAll.Click += new System.EventHandler(this.btnGenReadAll_Click);
            // 
            // btnGenShowAll
            // 
            this.btnGenShowAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenShowAll.Location = new System.Drawing.Point(489, 21);
            this.btnGenShowAll.Name = "btnGenShowAll";
            this.btnGenShowAll.Size = new System.Drawing.Size(87, 25);
            this.btnGenShowAll.TabIndex = 399;
            this.btnGenShowAll.Text = "Show All";
            this.btnGenShowAll.UseVisualStyleBackColor = true;
            this.btnGenShowAll.Click += new System.EventHandler(this.btnGenShowAll_Click);
            // 
            // cmbGenStyle
            // 
            this.cmbGenStyle.FormattingEnabled = true;
            this.cmbGenStyle.Location = new System.Drawing.Point(5, 25);
            this.cmbGenStyle.Name = "cmbGenStyle";
            this.cmbGenStyle.Size = new System.Drawing.Size(243, 21);
            this.cmbGenStyle.TabIndex = 398;
            this.cmbGenStyle.SelectedIndexChanged += new System.EventHandler(this.cmbGenStyle_SelectedIndexChanged);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(8, 7);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(82, 16);
            this.label5.TabIndex = 397;
            this.label5.Text = "Stock Check";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnGenSave
            // 
            this.btnGenSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenSave.Location = new System.Drawing.Point(303, 21);
            this.btnGenSave.Name = "btnGenSave";
            this.btnGenSave.Size = new System.Drawing.Size(87, 25);
            this.btnGenSave.TabIndex = 236;
            this.btnGenSave.Text = "Save";
            this.btnGenSave.UseVisualStyleBackColor = true;
            this.btnGenSave.Click += new System.EventHandler(this.btnGenSave_Click);
            // 
            // btnGenDelete
            // 
            this.btnGenDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenDelete.Location = new System.Drawing.Point(396, 21);
            this.btnGenDelete.Name = "btnGenDelete";
            this.btnGenDelete.Size = new System.Drawing.Size(87, 25);
            this.btnGenDelete.TabIndex = 239;
            this.btnGenDelete.Text = "Delete";
            this.btnGenDelete.UseVisualStyleBackColor = true;
            this.btnGenDelete.Click += new System.EventHandler(this.btnGenDelete_Click);
            // 
            // splitContainer33
            // 
            this.splitContainer33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer33.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer33.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer33.IsSplitterFixed = true;
            this.splitContainer33.Location = new System.Drawing.Point(0, 0);
            this.splitContainer33.Name = "splitContainer33";
            // 
            // splitContainer33.Panel1
            // 
            this.splitContainer33.Panel1.Controls.Add(this.TVGenDates);
            this.splitContainer33.Panel1.Controls.Add(this.lblResSS);
            // 
            // splitContainer33.Panel2
            // 
            this.splitContainer33.Panel2.Controls.Add(this.CalGen);
            this.splitContainer33.Panel2.Controls.Add(this.SpShGen);
            this.splitContainer33.Size = new System.Drawing.Size(1251, 580);
            this.splitContainer33.SplitterDistance = 300;
            this.splitContainer33.TabIndex = 1;
            // 
            // TVGenDates
            // 
            this.TVGenDates.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVGenDates.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVGenDates.HideSelection = false;
            this.TVGenDates.Location = new System.Drawing.Point(0, 25);
            this.TVGenDates.Name = "TVGenDates";
            this.TVGenDates.Size = new System.Drawing.Size(298, 553);
            this.TVGenDates.TabIndex = 234;
            this.TVGenDates.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVGenDates.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVGenDates_AfterSelect);
            // 
            // lblResSS
            // 
            this.lblResSS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblResSS.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblResSS.Location = new System.Drawing.Point(0, 0);
            this.lblResSS.Name = "lblResSS";
            this.lblResSS.Padding = new System.Windows.Forms.Padding(5);
            this.lblResSS.Size = new System.Drawing.Size(298, 25);
            this.lblResSS.TabIndex = 233;
            this.lblResSS.Text = "Dates";
            this.lblResSS.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // CalGen
            // 
            this.CalGen.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.CalGen.Location = new System.Drawing.Point(457, 25);
            this.CalGen.Name = "CalGen";
            this.CalGen.TabIndex = 275;
            this.CalGen.Visible = false;
            this.CalGen.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalGen_DateSelected);
            // 
            // SpShGen
            // 
            this.SpShGen.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShGen.Location = new System.Drawing.Point(0, 0);
            this.SpShGen.Name = "SpShGen";
            this.SpShGen.Size = new System.Drawing.Size(945, 578);
            this.SpShGen.TabIndex = 249;
            this.SpShGen.Text = "spreadsheetControl1";
            this.SpShGen.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShGen_PopupMenuShowing);
            // 
            // tabStyleGen
            // 
            this.tabStyleGen.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabStyleGen.Controls.Add(this.splitContainer20);
            this.tabStyleGen.Location = new System.Drawing.Point(4, 22);
            this.tabStyleGen.Name = "tabStyleGen";
            this.tabStyleGen.Padding = new System.Windows.Forms.Padding(3);
            this.tabStyleGen.Size = new System.Drawing.Size(1259, 649);
            this.tabStyleGen.TabIndex = 1;
            this.tabStyleGen.Text = "Define List";
            this.tabStyleGen.UseVisualStyleBackColor = true;
            // 
            // splitContainer20
            // 
            this.splitContainer20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer20.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer20.IsSplitterFixed = true;
            this.splitContainer20.Location = new System.Drawing.Point(3, 3);
            this.splitContainer20.Name = "splitContainer20";
            this.splitContainer20.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer20.Panel1
            // 
            this.splitContainer20.Panel1.Controls.Add(this.btnDefWrite);
            this.splitContainer20.Panel1.Controls.Add(this.btnDefRead);
            this.splitContainer20.Panel1.Controls.Add(this.btnDefNewList);
            this.splitContainer20.Panel1.Controls.Add(this.btnGenStyleAdd);
            this.splitContainer20.Panel1.Controls.Add(this.txtStyleName);
            this.splitContainer20.Panel1.Controls.Add(this.btnGenStyleDelete);
            this.splitContainer20.Panel1.Controls.Add(this.btnGenStyleExit);
            this.splitContainer20.Panel1.Controls.Add(this.lblName);
            // 
            // splitContainer20.Panel2
            // 
            this.splitContainer20.Panel2.Controls.Add(this.splitContainer4);
            this.splitContainer20.Size = new System.Drawing.Size(1251, 641);
            this.splitContainer20.TabIndex = 253;
            // 
            // btnDefWrite
            // 
            this.btnDefWrite.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefWrite.Location = new System.Drawing.Point(906, 17);
            this.btnDefWrite.Name = "btnDefWrite";
            this.btnDefWrite.Size = new System.Drawing.Size(87, 25);
            this.btnDefWrite.TabIndex = 402;
            this.btnDefWrite.Text = "Write";
            this.btnDefWrite.UseVisualStyleBackColor = true;
            this.btnDefWrite.Click += new System.EventHandler(this.btnDefWrite_Click);
            // 
            // btnDefRead
            // 
            this.btnDefRead.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefRead.Location = new System.Drawing.Point(999, 17);
            this.btnDefRead.Name = "btnDefRead";
            this.btnDefRead.Size = new System.Drawing.Size(87, 25);
            this.btnDefRead.TabIndex = 403;
            this.btnDefRead.Text = "Read";
            this.btnDefRead.UseVisualStyleBackColor = true;
            this.btnDefRead.Click += new System.EventHandler(this.btnDefRead_Click);
            // 
            // btnDefNewList
            // 
            this.btnDefNewList.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDefNewList.Location = new System.Drawing.Point(303, 19);
            this.btnDefNewList.Name = "btnDefNewList";
            this.btnDefNewList.Size = new System.Drawing.Size(100, 25);
            this.btnDefNewList.TabIndex = 249;
            this.btnDefNewList.Text = "New List";
            this.btnDefNewList.UseVisualStyleBackColor = true;
            this.btnDefNewList.Click += new System.EventHandler(this.btnDefNewList_Click);
            // 
            // btnGenStyleAdd
            // 
            this.btnGenStyleAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenStyleAdd.Location = new System.Drawing.Point(608, 17);
            this.btnGenStyleAdd.Name = "btnGenStyleAdd";
            this.btnGenStyleAdd.Size = new System.Drawing.Size(100, 25);
            this.btnGenStyleAdd.TabIndex = 196;
            this.btnGenStyleAdd.Text = "Save";
            this.btnGenStyleAdd.UseVisualStyleBackColor = true;
            this.btnGenStyleAdd.Click += new System.EventHandler(this.btnGenStyleAdd_Click);
            // 
            // txtStyleName
            // 
            this.txtStyleName.Location = new System.Drawing.Point(3, 22);
            this.txtStyleName.MaxLength = 50;
            this.txtStyleName.Name = "txtStyleName";
            this.txtStyleName.Size = new System.Drawing.Size(295, 20);
            this.txtStyleName.TabIndex = 245;
            // 
            // btnGenStyleDelete
            // 
            this.btnGenStyleDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenStyleDelete.Location = new System.Drawing.Point(409, 18);
            this.btnGenStyleDelete.Name = "btnGenStyleDelete";
            this.btnGenStyleDelete.Size = new System.Drawing.Size(100, 25);
            this.btnGenStyleDelete.TabIndex = 200;
            this.btnGenStyleDelete.Text = "Delete";
            this.btnGenStyleDelete.UseVisualStyleBackColor = true;
            this.btnGenStyleDelete.Click += new System.EventHandler(this.btnGenStyleDelete_Click);
            // 
            // btnGenStyleExit
            // 
            this.btnGenStyleExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnGenStyleExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGenStyleExit.Location = new System.Drawing.Point(1146, 18);
            this.btnGenStyleExit.Name = "btnGenStyleExit";
            this.btnGenStyleExit.Size = new System.Drawing.Size(100, 25);
            this.btnGenStyleExit.TabIndex = 201;
            this.btnGenStyleExit.Text = "Exit";
            this.btnGenStyleExit.UseVisualStyleBackColor = true;
            this.btnGenStyleExit.Click += new System.EventHandler(this.btnGenStyleExit_Click);
            // 
            // lblName
            // 
            this.lblName.AutoSize = true;
            this.lblName.Location = new System.Drawing.Point(7, 7);
            this.lblName.Name = "lblName";
            this.lblName.Size = new System.Drawing.Size(35, 13);
            this.lblName.TabIndex = 248;
            this.lblName.Text = "Name";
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
            this.splitContainer4.Panel1.Controls.Add(this.TVDefStyle);
            this.splitContainer4.Panel1.Controls.Add(this.label6);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer7);
            this.splitContainer4.Size = new System.Drawing.Size(1251, 587);
            this.splitContainer4.SplitterDistance = 300;
            this.splitContainer4.TabIndex = 2;
            // 
            // TVDefStyle
            // 
            this.TVDefStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDefStyle.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDefStyle.HideSelection = false;
            this.TVDefStyle.Location = new System.Drawing.Point(0, 25);
            this.TVDefStyle.Name = "TVDefStyle";
            this.TVDefStyle.Size = new System.Drawing.Size(298, 560);
            this.TVDefStyle.TabIndex = 235;
            this.TVDefStyle.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDefStyle.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDefStyle_AfterSelect);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(5);
            this.label6.Size = new System.Drawing.Size(298, 25);
            this.label6.TabIndex = 236;
            this.label6.Text = "Style";
            this.label6.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // splitContainer7
            // 
            this.splitContainer7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.splitContainer5);
            this.splitContainer7.Size = new System.Drawing.Size(947, 587);
            this.splitContainer7.SplitterDistance = 600;
            this.splitContainer7.TabIndex = 248;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(0, 0);
            this.splitContainer5.Name = "splitContainer5";
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.TVDefProc);
            this.splitContainer5.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.TVDefResource);
            this.splitContainer5.Panel2.Controls.Add(this.Resource);
            this.splitContainer5.Size = new System.Drawing.Size(600, 587);
            this.splitContainer5.SplitterDistance = 300;
            this.splitContainer5.TabIndex = 0;
            // 
            // TVDefProc
            // 
            this.TVDefProc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDefProc.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDefProc.HideSelection = false;
            this.TVDefProc.Location = new System.Drawing.Point(0, 25);
            this.TVDefProc.Name = "TVDefProc";
            this.TVDefProc.Size = new System.Drawing.Size(298, 560);
            this.TVDefProc.TabIndex = 234;
            this.TVDefProc.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDefProc.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDefProc_AfterSelect);
            // 
            // label1
            // 
            this.label1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label1.Dock = System.Windows.Forms.DockStyle.Top;
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5);
            this.label1.Size = new System.Drawing.Size(298, 25);
            this.label1.TabIndex = 235;
            this.label1.Text = "Processor (Plant)";
            this.label1.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // TVDefResource
            // 
            this.TVDefResource.CheckBoxes = true;
            this.TVDefResource.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVDefResource.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDefResource.HideSelection = false;
            this.TVDefResource.Location = new System.Drawing.Point(0, 25);
            this.TVDefResource.Name = "TVDefResource";
            this.TVDefResource.Size = new System.Drawing.Size(294, 560);
            this.TVDefResource.TabIndex = 234;
            this.TVDefResource.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // Resource
            // 
            this.Resource.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.Resource.Dock = System.Windows.Forms.DockStyle.Top;
            this.Resource.Location = new System.Drawing.Point(0, 0);
            this.Resource.Name = "Resource";
            this.Resource.Padding = new System.Windows.Forms.Padding(5);
            this.Resource.Size = new System.Drawing.Size(294, 25);
            this.Resource.TabIndex = 235;
            this.Resource.Text = "Resource";
            this.Resource.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // frmPTMRT_ResStock
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1273, 681);
            this.Controls.Add(this.TC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmPTMRT_ResStock";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Resource Stock";
            this.Load += new System.EventHandler(this.frmPTMRT_ResStocks_Load);
            this.TC.ResumeLayout(false);
            this.tabGen.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel1.PerformLayout();
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer33.Panel1.ResumeLayout(false);
            this.splitContainer33.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer33)).EndInit();
            this.splitContainer33.ResumeLayout(false);
            this.tabStyleGen.ResumeLayout(false);
            this.splitContainer20.Panel1.ResumeLayout(false);
            this.splitContainer20.Panel1.PerformLayout();
            this.splitContainer20.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).EndInit();
            this.splitContainer20.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabGen;
        private System.Windows.Forms.TabPage tabStyleGen;
        private System.Windows.Forms.SplitContainer splitContainer20;
        private System.Windows.Forms.Button btnGenStyleAdd;
        private System.Windows.Forms.TextBox txtStyleName;
        private System.Windows.Forms.Button btnGenStyleDelete;
        private System.Windows.Forms.Button btnGenStyleExit;
        private System.Windows.Forms.Label lblName;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ComboBox cmbGenStyle;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Button btnGenSave;
        private System.Windows.Forms.Button btnGenDelete;
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.TreeView TVDefProc;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView TVDefResource;
        private System.Windows.Forms.Label Resource;
        private System.Windows.Forms.TreeView TVDefStyle;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Button btnDefNewList;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShGen;
        private System.Windows.Forms.Button btnGenShowAll;
        private System.Windows.Forms.Button btnGenWriteAll;
        private System.Windows.Forms.Button btnGenReadAll;
        private System.Windows.Forms.Button btnDefWrite;
        private System.Windows.Forms.Button btnDefRead;
        private System.Windows.Forms.SplitContainer splitContainer33;
        private System.Windows.Forms.TreeView TVGenDates;
        private System.Windows.Forms.Label lblResSS;
        private System.Windows.Forms.TextBox txtGenDate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnGenDatePre;
        private System.Windows.Forms.Button btnGenDateNext;
        private System.Windows.Forms.MonthCalendar CalGen;
    }
}
