namespace DaldaDex
{
    partial class frmPTMTaskA_RFINonLin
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
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTMTaskA_RFINonLin));
            this.lblTitle = new System.Windows.Forms.Label();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.mSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.MyToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.lblStatus = new System.Windows.Forms.Label();
            this.tabRFIDE = new System.Windows.Forms.TabPage();
            this.splitContainer20 = new System.Windows.Forms.SplitContainer();
            this.SpShRFI = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.xRFICalender = new System.Windows.Forms.MonthCalendar();
            this.btnRFIDatePre = new System.Windows.Forms.Button();
            this.btnRFIDateNext = new System.Windows.Forms.Button();
            this.btnRFISave = new System.Windows.Forms.Button();
            this.txtRFIDate = new System.Windows.Forms.TextBox();
            this.btnRFIUpdate = new System.Windows.Forms.Button();
            this.btnRFIReadAll = new System.Windows.Forms.Button();
            this.btnRFIWriteAll = new System.Windows.Forms.Button();
            this.btnRFIDelete = new System.Windows.Forms.Button();
            this.btnRFIDelSel = new System.Windows.Forms.Button();
            this.tabShow = new System.Windows.Forms.TabPage();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.SPSCShowBy = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.xCalShow = new System.Windows.Forms.MonthCalendar();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.TVShowStrLoc = new System.Windows.Forms.TreeView();
            this.label6 = new System.Windows.Forms.Label();
            this.lblShowByMonthItem = new System.Windows.Forms.Label();
            this.btnShowSelDate = new System.Windows.Forms.Button();
            this.txtShowDate = new System.Windows.Forms.TextBox();
            this.lblShowByWF = new System.Windows.Forms.Label();
            this.btnShowPreDate = new System.Windows.Forms.Button();
            this.lblShowByItem = new System.Windows.Forms.Label();
            this.btnShowNextDate = new System.Windows.Forms.Button();
            this.lblShowBySelDate = new System.Windows.Forms.Label();
            this.label30 = new System.Windows.Forms.Label();
            this.label31 = new System.Windows.Forms.Label();
            this.label32 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.lblShowByStyle = new System.Windows.Forms.Label();
            this.TC = new System.Windows.Forms.TabControl();
            this.btnRFIProcess = new System.Windows.Forms.Button();
            this.tabRFIDE.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).BeginInit();
            this.splitContainer20.Panel1.SuspendLayout();
            this.splitContainer20.Panel2.SuspendLayout();
            this.splitContainer20.SuspendLayout();
            this.tabShow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).BeginInit();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).BeginInit();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            this.TC.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblTitle
            // 
            this.lblTitle.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
            this.lblTitle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblTitle.Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTitle.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.lblTitle.Location = new System.Drawing.Point(0, 0);
            this.lblTitle.Margin = new System.Windows.Forms.Padding(3);
            this.lblTitle.Name = "lblTitle";
            this.lblTitle.Size = new System.Drawing.Size(1284, 27);
            this.lblTitle.TabIndex = 201;
            this.lblTitle.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // lblStatus
            // 
            this.lblStatus.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStatus.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.lblStatus.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStatus.Location = new System.Drawing.Point(0, 689);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(1284, 22);
            this.lblStatus.TabIndex = 217;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tabRFIDE
            // 
            this.tabRFIDE.Controls.Add(this.splitContainer20);
            this.tabRFIDE.Location = new System.Drawing.Point(4, 22);
            this.tabRFIDE.Name = "tabRFIDE";
            this.tabRFIDE.Size = new System.Drawing.Size(1276, 636);
            this.tabRFIDE.TabIndex = 7;
            this.tabRFIDE.Text = "RFI";
            this.tabRFIDE.UseVisualStyleBackColor = true;
            // 
            // splitContainer20
            // 
            this.splitContainer20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer20.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer20.Location = new System.Drawing.Point(0, 0);
            this.splitContainer20.Name = "splitContainer20";
            this.splitContainer20.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer20.Panel1
            // 
            this.splitContainer20.Panel1.Controls.Add(this.btnRFIProcess);
            this.splitContainer20.Panel1.Controls.Add(this.btnRFIDelSel);
            this.splitContainer20.Panel1.Controls.Add(this.btnRFIDelete);
            this.splitContainer20.Panel1.Controls.Add(this.btnRFIWriteAll);
            this.splitContainer20.Panel1.Controls.Add(this.btnRFIReadAll);
            this.splitContainer20.Panel1.Controls.Add(this.btnRFIUpdate);
            this.splitContainer20.Panel1.Controls.Add(this.txtRFIDate);
            this.splitContainer20.Panel1.Controls.Add(this.btnRFISave);
            this.splitContainer20.Panel1.Controls.Add(this.btnRFIDateNext);
            this.splitContainer20.Panel1.Controls.Add(this.btnRFIDatePre);
            // 
            // splitContainer20.Panel2
            // 
            this.splitContainer20.Panel2.Controls.Add(this.xRFICalender);
            this.splitContainer20.Panel2.Controls.Add(this.SpShRFI);
            this.splitContainer20.Size = new System.Drawing.Size(1276, 636);
            this.splitContainer20.SplitterDistance = 60;
            this.splitContainer20.TabIndex = 2;
            // 
            // SpShRFI
            // 
            this.SpShRFI.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShRFI.Location = new System.Drawing.Point(0, 0);
            this.SpShRFI.Name = "SpShRFI";
            this.SpShRFI.Size = new System.Drawing.Size(1274, 570);
            this.SpShRFI.TabIndex = 205;
            this.SpShRFI.Text = "spreadsheetControl1";
            this.SpShRFI.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShRFI_PopupMenuShowing);
            this.SpShRFI.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShRFI_MouseClick);
            // 
            // xRFICalender
            // 
            this.xRFICalender.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xRFICalender.Location = new System.Drawing.Point(32, 0);
            this.xRFICalender.Name = "xRFICalender";
            this.xRFICalender.TabIndex = 213;
            this.xRFICalender.Visible = false;
            this.xRFICalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xRFICalender_DateSelected);
            // 
            // btnRFIDatePre
            // 
            this.btnRFIDatePre.Location = new System.Drawing.Point(20, 27);
            this.btnRFIDatePre.Name = "btnRFIDatePre";
            this.btnRFIDatePre.Size = new System.Drawing.Size(37, 24);
            this.btnRFIDatePre.TabIndex = 209;
            this.btnRFIDatePre.Text = "<";
            this.btnRFIDatePre.UseVisualStyleBackColor = true;
            this.btnRFIDatePre.Click += new System.EventHandler(this.btnRFIDatePre_Click);
            // 
            // btnRFIDateNext
            // 
            this.btnRFIDateNext.Location = new System.Drawing.Point(161, 27);
            this.btnRFIDateNext.Name = "btnRFIDateNext";
            this.btnRFIDateNext.Size = new System.Drawing.Size(37, 24);
            this.btnRFIDateNext.TabIndex = 211;
            this.btnRFIDateNext.Text = ">";
            this.btnRFIDateNext.UseVisualStyleBackColor = true;
            this.btnRFIDateNext.Click += new System.EventHandler(this.btnRFIDateNext_Click);
            // 
            // btnRFISave
            // 
            this.btnRFISave.Location = new System.Drawing.Point(284, 26);
            this.btnRFISave.Name = "btnRFISave";
            this.btnRFISave.Size = new System.Drawing.Size(100, 25);
            this.btnRFISave.TabIndex = 214;
            this.btnRFISave.Text = "Save";
            this.btnRFISave.UseVisualStyleBackColor = true;
            this.btnRFISave.Click += new System.EventHandler(this.btnRFISave_Click);
            // 
            // txtRFIDate
            // 
            this.txtRFIDate.Location = new System.Drawing.Point(63, 29);
            this.txtRFIDate.Name = "txtRFIDate";
            this.txtRFIDate.Size = new System.Drawing.Size(92, 20);
            this.txtRFIDate.TabIndex = 215;
            this.txtRFIDate.Click += new System.EventHandler(this.txtRFIDate_Click);
            // 
            // btnRFIUpdate
            // 
            this.btnRFIUpdate.Location = new System.Drawing.Point(390, 27);
            this.btnRFIUpdate.Name = "btnRFIUpdate";
            this.btnRFIUpdate.Size = new System.Drawing.Size(100, 25);
            this.btnRFIUpdate.TabIndex = 217;
            this.btnRFIUpdate.Text = "Update";
            this.btnRFIUpdate.UseVisualStyleBackColor = true;
            this.btnRFIUpdate.Click += new System.EventHandler(this.btnRFIUpdate_Click);
            // 
            // btnRFIReadAll
            // 
            this.btnRFIReadAll.Location = new System.Drawing.Point(708, 26);
            this.btnRFIReadAll.Name = "btnRFIReadAll";
            this.btnRFIReadAll.Size = new System.Drawing.Size(100, 25);
            this.btnRFIReadAll.TabIndex = 218;
            this.btnRFIReadAll.Text = "Read All";
            this.btnRFIReadAll.UseVisualStyleBackColor = true;
            this.btnRFIReadAll.Click += new System.EventHandler(this.btnRFIReadAll_Click);
            // 
            // btnRFIWriteAll
            // 
            this.btnRFIWriteAll.Location = new System.Drawing.Point(814, 26);
            this.btnRFIWriteAll.Name = "btnRFIWriteAll";
            this.btnRFIWriteAll.Size = new System.Drawing.Size(100, 25);
            this.btnRFIWriteAll.TabIndex = 219;
            this.btnRFIWriteAll.Text = "Write All";
            this.btnRFIWriteAll.UseVisualStyleBackColor = true;
            this.btnRFIWriteAll.Click += new System.EventHandler(this.btnRFIWriteAll_Click);
            // 
            // btnRFIDelete
            // 
            this.btnRFIDelete.Location = new System.Drawing.Point(496, 26);
            this.btnRFIDelete.Name = "btnRFIDelete";
            this.btnRFIDelete.Size = new System.Drawing.Size(100, 25);
            this.btnRFIDelete.TabIndex = 220;
            this.btnRFIDelete.Text = "Delete";
            this.btnRFIDelete.UseVisualStyleBackColor = true;
            this.btnRFIDelete.Click += new System.EventHandler(this.btnRFIDelete_Click);
            // 
            // btnRFIDelSel
            // 
            this.btnRFIDelSel.Location = new System.Drawing.Point(602, 27);
            this.btnRFIDelSel.Name = "btnRFIDelSel";
            this.btnRFIDelSel.Size = new System.Drawing.Size(100, 25);
            this.btnRFIDelSel.TabIndex = 228;
            this.btnRFIDelSel.Text = "Del Sel";
            this.btnRFIDelSel.UseVisualStyleBackColor = true;
            this.btnRFIDelSel.Click += new System.EventHandler(this.btnRFIDelSel_Click);
            // 
            // tabShow
            // 
            this.tabShow.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabShow.Controls.Add(this.splitContainer9);
            this.tabShow.Location = new System.Drawing.Point(4, 22);
            this.tabShow.Name = "tabShow";
            this.tabShow.Padding = new System.Windows.Forms.Padding(5);
            this.tabShow.Size = new System.Drawing.Size(1276, 636);
            this.tabShow.TabIndex = 6;
            this.tabShow.Text = "Report RFI";
            this.tabShow.UseVisualStyleBackColor = true;
            // 
            // splitContainer9
            // 
            this.splitContainer9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer9.Location = new System.Drawing.Point(5, 5);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.lblShowByStyle);
            this.splitContainer9.Panel1.Controls.Add(this.label16);
            this.splitContainer9.Panel1.Controls.Add(this.label32);
            this.splitContainer9.Panel1.Controls.Add(this.label31);
            this.splitContainer9.Panel1.Controls.Add(this.label30);
            this.splitContainer9.Panel1.Controls.Add(this.lblShowBySelDate);
            this.splitContainer9.Panel1.Controls.Add(this.btnShowNextDate);
            this.splitContainer9.Panel1.Controls.Add(this.lblShowByItem);
            this.splitContainer9.Panel1.Controls.Add(this.btnShowPreDate);
            this.splitContainer9.Panel1.Controls.Add(this.lblShowByWF);
            this.splitContainer9.Panel1.Controls.Add(this.txtShowDate);
            this.splitContainer9.Panel1.Controls.Add(this.btnShowSelDate);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.splitContainer10);
            this.splitContainer9.Size = new System.Drawing.Size(1264, 624);
            this.splitContainer9.SplitterDistance = 70;
            this.splitContainer9.TabIndex = 278;
            // 
            // splitContainer10
            // 
            this.splitContainer10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer10.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer10.Location = new System.Drawing.Point(0, 0);
            this.splitContainer10.Name = "splitContainer10";
            // 
            // splitContainer10.Panel1
            // 
            this.splitContainer10.Panel1.Controls.Add(this.splitContainer11);
            // 
            // splitContainer10.Panel2
            // 
            this.splitContainer10.Panel2.Controls.Add(this.xCalShow);
            this.splitContainer10.Panel2.Controls.Add(this.SPSCShowBy);
            this.splitContainer10.Size = new System.Drawing.Size(1264, 550);
            this.splitContainer10.SplitterDistance = 256;
            this.splitContainer10.TabIndex = 0;
            // 
            // SPSCShowBy
            // 
            this.SPSCShowBy.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCShowBy.Location = new System.Drawing.Point(0, 0);
            this.SPSCShowBy.Name = "SPSCShowBy";
            this.SPSCShowBy.Size = new System.Drawing.Size(1002, 548);
            this.SPSCShowBy.TabIndex = 277;
            this.SPSCShowBy.Text = "spreadsheetControl1";
            this.SPSCShowBy.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCShowBy_PopupMenuShowing);
            // 
            // xCalShow
            // 
            this.xCalShow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xCalShow.Location = new System.Drawing.Point(707, 0);
            this.xCalShow.Name = "xCalShow";
            this.xCalShow.TabIndex = 208;
            this.xCalShow.Visible = false;
            this.xCalShow.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalShow_DateSelected);
            // 
            // splitContainer11
            // 
            this.splitContainer11.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer11.Location = new System.Drawing.Point(0, 0);
            this.splitContainer11.Name = "splitContainer11";
            this.splitContainer11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer11.Panel1
            // 
            this.splitContainer11.Panel1.Controls.Add(this.lblShowByMonthItem);
            this.splitContainer11.Panel1.Controls.Add(this.label6);
            // 
            // splitContainer11.Panel2
            // 
            this.splitContainer11.Panel2.Controls.Add(this.TVShowStrLoc);
            this.splitContainer11.Size = new System.Drawing.Size(256, 550);
            this.splitContainer11.SplitterDistance = 82;
            this.splitContainer11.TabIndex = 0;
            // 
            // TVShowStrLoc
            // 
            this.TVShowStrLoc.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVShowStrLoc.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVShowStrLoc.HideSelection = false;
            this.TVShowStrLoc.Location = new System.Drawing.Point(0, 0);
            this.TVShowStrLoc.Name = "TVShowStrLoc";
            this.TVShowStrLoc.Size = new System.Drawing.Size(254, 462);
            this.TVShowStrLoc.TabIndex = 217;
            this.TVShowStrLoc.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVShowStrLoc.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVShowStrLoc_AfterSelect);
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(5);
            this.label6.Size = new System.Drawing.Size(254, 30);
            this.label6.TabIndex = 217;
            this.label6.Text = "Item";
            // 
            // lblShowByMonthItem
            // 
            this.lblShowByMonthItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblShowByMonthItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lblShowByMonthItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShowByMonthItem.Location = new System.Drawing.Point(0, 30);
            this.lblShowByMonthItem.Name = "lblShowByMonthItem";
            this.lblShowByMonthItem.Size = new System.Drawing.Size(254, 50);
            this.lblShowByMonthItem.TabIndex = 216;
            this.lblShowByMonthItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShowByMonthItem.Click += new System.EventHandler(this.lblShowByMonthItem_Click);
            // 
            // btnShowSelDate
            // 
            this.btnShowSelDate.Location = new System.Drawing.Point(1103, 24);
            this.btnShowSelDate.Name = "btnShowSelDate";
            this.btnShowSelDate.Size = new System.Drawing.Size(109, 25);
            this.btnShowSelDate.TabIndex = 205;
            this.btnShowSelDate.Text = "Select Date";
            this.btnShowSelDate.UseVisualStyleBackColor = true;
            this.btnShowSelDate.Click += new System.EventHandler(this.btnShowSelDate_Click);
            // 
            // txtShowDate
            // 
            this.txtShowDate.Enabled = false;
            this.txtShowDate.Location = new System.Drawing.Point(1103, 4);
            this.txtShowDate.Name = "txtShowDate";
            this.txtShowDate.Size = new System.Drawing.Size(107, 20);
            this.txtShowDate.TabIndex = 207;
            // 
            // lblShowByWF
            // 
            this.lblShowByWF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblShowByWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShowByWF.Location = new System.Drawing.Point(753, 24);
            this.lblShowByWF.Name = "lblShowByWF";
            this.lblShowByWF.Size = new System.Drawing.Size(185, 25);
            this.lblShowByWF.TabIndex = 223;
            this.lblShowByWF.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShowByWF.Click += new System.EventHandler(this.lblShowByWF_Click);
            // 
            // btnShowPreDate
            // 
            this.btnShowPreDate.Location = new System.Drawing.Point(1063, 25);
            this.btnShowPreDate.Name = "btnShowPreDate";
            this.btnShowPreDate.Size = new System.Drawing.Size(39, 24);
            this.btnShowPreDate.TabIndex = 204;
            this.btnShowPreDate.Text = "<";
            this.btnShowPreDate.UseVisualStyleBackColor = true;
            this.btnShowPreDate.Click += new System.EventHandler(this.btnShowPreDate_Click);
            // 
            // lblShowByItem
            // 
            this.lblShowByItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblShowByItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShowByItem.Location = new System.Drawing.Point(562, 24);
            this.lblShowByItem.Name = "lblShowByItem";
            this.lblShowByItem.Size = new System.Drawing.Size(185, 25);
            this.lblShowByItem.TabIndex = 224;
            this.lblShowByItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShowByItem.Click += new System.EventHandler(this.lblShowByItem_Click);
            // 
            // btnShowNextDate
            // 
            this.btnShowNextDate.Location = new System.Drawing.Point(1213, 24);
            this.btnShowNextDate.Name = "btnShowNextDate";
            this.btnShowNextDate.Size = new System.Drawing.Size(39, 24);
            this.btnShowNextDate.TabIndex = 206;
            this.btnShowNextDate.Text = ">";
            this.btnShowNextDate.UseVisualStyleBackColor = true;
            this.btnShowNextDate.Click += new System.EventHandler(this.btnShowNextDate_Click);
            // 
            // lblShowBySelDate
            // 
            this.lblShowBySelDate.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblShowBySelDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShowBySelDate.Location = new System.Drawing.Point(944, 24);
            this.lblShowBySelDate.Name = "lblShowBySelDate";
            this.lblShowBySelDate.Size = new System.Drawing.Size(113, 25);
            this.lblShowBySelDate.TabIndex = 225;
            this.lblShowBySelDate.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblShowBySelDate.Click += new System.EventHandler(this.lblShowBySelDate_Click);
            // 
            // label30
            // 
            this.label30.AutoSize = true;
            this.label30.Location = new System.Drawing.Point(947, 9);
            this.label30.Name = "label30";
            this.label30.Size = new System.Drawing.Size(81, 13);
            this.label30.TabIndex = 226;
            this.label30.Text = "Available Dates";
            // 
            // label31
            // 
            this.label31.AutoSize = true;
            this.label31.Location = new System.Drawing.Point(565, 9);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(27, 13);
            this.label31.TabIndex = 227;
            this.label31.Text = "Item";
            // 
            // label32
            // 
            this.label32.AutoSize = true;
            this.label32.Location = new System.Drawing.Point(756, 9);
            this.label32.Name = "label32";
            this.label32.Size = new System.Drawing.Size(57, 13);
            this.label32.TabIndex = 228;
            this.label32.Text = "WorkFront";
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(204, 9);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(75, 13);
            this.label16.TabIndex = 232;
            this.label16.Text = "Show By Style";
            // 
            // lblShowByStyle
            // 
            this.lblShowByStyle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblShowByStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblShowByStyle.Location = new System.Drawing.Point(201, 24);
            this.lblShowByStyle.Name = "lblShowByStyle";
            this.lblShowByStyle.Size = new System.Drawing.Size(355, 25);
            this.lblShowByStyle.TabIndex = 231;
            this.lblShowByStyle.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabRFIDE);
            this.TC.Controls.Add(this.tabShow);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 27);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1284, 662);
            this.TC.TabIndex = 231;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // btnRFIProcess
            // 
            this.btnRFIProcess.Location = new System.Drawing.Point(920, 27);
            this.btnRFIProcess.Name = "btnRFIProcess";
            this.btnRFIProcess.Size = new System.Drawing.Size(94, 25);
            this.btnRFIProcess.TabIndex = 229;
            this.btnRFIProcess.Text = "RFI Process";
            this.btnRFIProcess.UseVisualStyleBackColor = true;
            this.btnRFIProcess.Click += new System.EventHandler(this.btnRFIProcess_Click);
            // 
            // frmPTMTaskA_RFINonLin
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1284, 711);
            this.Controls.Add(this.TC);
            this.Controls.Add(this.lblTitle);
            this.Controls.Add(this.lblStatus);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmTaskAchRFINonLin";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "RFI NonLinear";
            this.Load += new System.EventHandler(this.frmTaskAchRFINonLin_Load);
            this.tabRFIDE.ResumeLayout(false);
            this.splitContainer20.Panel1.ResumeLayout(false);
            this.splitContainer20.Panel1.PerformLayout();
            this.splitContainer20.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).EndInit();
            this.splitContainer20.ResumeLayout(false);
            this.tabShow.ResumeLayout(false);
            this.splitContainer9.Panel1.ResumeLayout(false);
            this.splitContainer9.Panel1.PerformLayout();
            this.splitContainer9.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).EndInit();
            this.splitContainer9.ResumeLayout(false);
            this.splitContainer10.Panel1.ResumeLayout(false);
            this.splitContainer10.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).EndInit();
            this.splitContainer10.ResumeLayout(false);
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).EndInit();
            this.splitContainer11.ResumeLayout(false);
            this.TC.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.Label lblTitle;
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.SaveFileDialog mSaveFile;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.ToolTip MyToolTip;
        private System.Windows.Forms.Label lblStatus;
        private System.Windows.Forms.TabPage tabRFIDE;
        private System.Windows.Forms.SplitContainer splitContainer20;
        private System.Windows.Forms.Button btnRFIDelSel;
        private System.Windows.Forms.Button btnRFIDelete;
        private System.Windows.Forms.Button btnRFIWriteAll;
        private System.Windows.Forms.Button btnRFIReadAll;
        private System.Windows.Forms.Button btnRFIUpdate;
        private System.Windows.Forms.TextBox txtRFIDate;
        private System.Windows.Forms.Button btnRFISave;
        private System.Windows.Forms.Button btnRFIDateNext;
        private System.Windows.Forms.Button btnRFIDatePre;
        private System.Windows.Forms.MonthCalendar xRFICalender;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShRFI;
        private System.Windows.Forms.TabPage tabShow;
        private System.Windows.Forms.SplitContainer splitContainer9;
        private System.Windows.Forms.Label lblShowByStyle;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label32;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.Label lblShowBySelDate;
        private System.Windows.Forms.Button btnShowNextDate;
        private System.Windows.Forms.Label lblShowByItem;
        private System.Windows.Forms.Button btnShowPreDate;
        private System.Windows.Forms.Label lblShowByWF;
        private System.Windows.Forms.TextBox txtShowDate;
        private System.Windows.Forms.Button btnShowSelDate;
        private System.Windows.Forms.SplitContainer splitContainer10;
        private System.Windows.Forms.SplitContainer splitContainer11;
        private System.Windows.Forms.Label lblShowByMonthItem;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TreeView TVShowStrLoc;
        private System.Windows.Forms.MonthCalendar xCalShow;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCShowBy;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.Button btnRFIProcess;
    }
}
