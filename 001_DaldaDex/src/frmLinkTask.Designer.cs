namespace DaldaDex
{
    partial class frmLinkTask
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLinkTask));
            this.btnAdd = new System.Windows.Forms.Button();
            this.TVTask = new System.Windows.Forms.TreeView();
            this.txtDelayDays = new System.Windows.Forms.TextBox();
            this.lblDelay = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.lstStyle = new System.Windows.Forms.ListBox();
            this.lblStyle = new System.Windows.Forms.Label();
            this.btnUpdate = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnExit = new System.Windows.Forms.Button();
            this.xCalender = new System.Windows.Forms.MonthCalendar();
            this.lblWF = new System.Windows.Forms.Label();
            this.lblItem = new System.Windows.Forms.Label();
            this.lblParam = new System.Windows.Forms.Label();
            this.TVPTasks = new System.Windows.Forms.TreeView();
            this.btnDeleteAll = new System.Windows.Forms.Button();
            this.mnuStrip = new System.Windows.Forms.MenuStrip();
            this.nodeLinksToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuNodeAssignToall = new System.Windows.Forms.ToolStripMenuItem();
            this.writeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWriteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuWriteCurItemCurWF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWriteCurItemSSWF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWriteSSItemCurWF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuWriteSSItemSSWF = new System.Windows.Forms.ToolStripMenuItem();
            this.readToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReadAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuReadCurItemCurWF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReadCurItemSSWF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReadSSItemCurWF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuReadSSItemSSWF = new System.Windows.Forms.ToolStripMenuItem();
            this.deleteToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDelCurItemCurWF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelCurItemSSWF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelSSItemCurWF = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuDelSSItemSSWF = new System.Windows.Forms.ToolStripMenuItem();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabTreeView = new System.Windows.Forms.TabPage();
            this.SCLink1 = new System.Windows.Forms.SplitContainer();
            this.SCLink2 = new System.Windows.Forms.SplitContainer();
            this.SCLink3 = new System.Windows.Forms.SplitContainer();
            this.SCLink4 = new System.Windows.Forms.SplitContainer();
            this.tabGridView = new System.Windows.Forms.TabPage();
            this.SCDGV1 = new System.Windows.Forms.SplitContainer();
            this.lblGVWF = new System.Windows.Forms.Label();
            this.lblGVItem = new System.Windows.Forms.Label();
            this.SCDGV2 = new System.Windows.Forms.SplitContainer();
            this.SCDGV3 = new System.Windows.Forms.SplitContainer();
            this.SpShChild = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.label3 = new System.Windows.Forms.Label();
            this.SpShParent = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.label4 = new System.Windows.Forms.Label();
            this.SCDGV4 = new System.Windows.Forms.SplitContainer();
            this.TVLinkStyles = new System.Windows.Forms.TreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.txtGVLeadLag = new System.Windows.Forms.TextBox();
            this.btnGVExit = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.btnGVUpDate = new System.Windows.Forms.Button();
            this.btnGVAdd = new System.Windows.Forms.Button();
            this.btnDVDelete = new System.Windows.Forms.Button();
            this.mnuStrip.SuspendLayout();
            this.TC.SuspendLayout();
            this.tabTreeView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCLink1)).BeginInit();
            this.SCLink1.Panel1.SuspendLayout();
            this.SCLink1.Panel2.SuspendLayout();
            this.SCLink1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCLink2)).BeginInit();
            this.SCLink2.Panel1.SuspendLayout();
            this.SCLink2.Panel2.SuspendLayout();
            this.SCLink2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCLink3)).BeginInit();
            this.SCLink3.Panel1.SuspendLayout();
            this.SCLink3.Panel2.SuspendLayout();
            this.SCLink3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCLink4)).BeginInit();
            this.SCLink4.Panel1.SuspendLayout();
            this.SCLink4.Panel2.SuspendLayout();
            this.SCLink4.SuspendLayout();
            this.tabGridView.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCDGV1)).BeginInit();
            this.SCDGV1.Panel1.SuspendLayout();
            this.SCDGV1.Panel2.SuspendLayout();
            this.SCDGV1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCDGV2)).BeginInit();
            this.SCDGV2.Panel1.SuspendLayout();
            this.SCDGV2.Panel2.SuspendLayout();
            this.SCDGV2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCDGV3)).BeginInit();
            this.SCDGV3.Panel1.SuspendLayout();
            this.SCDGV3.Panel2.SuspendLayout();
            this.SCDGV3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCDGV4)).BeginInit();
            this.SCDGV4.Panel1.SuspendLayout();
            this.SCDGV4.Panel2.SuspendLayout();
            this.SCDGV4.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAdd
            // 
            this.btnAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(687, 15);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(127, 25);
            this.btnAdd.TabIndex = 27;
            this.btnAdd.Text = "&Add";
            this.btnAdd.UseVisualStyleBackColor = true;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // TVTask
            // 
            this.TVTask.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVTask.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVTask.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVTask.FullRowSelect = true;
            this.TVTask.HideSelection = false;
            this.TVTask.Location = new System.Drawing.Point(0, 27);
            this.TVTask.Name = "TVTask";
            this.TVTask.Size = new System.Drawing.Size(294, 494);
            this.TVTask.TabIndex = 24;
            this.TVTask.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVTask.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVTask_AfterSelect);
            // 
            // txtDelayDays
            // 
            this.txtDelayDays.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtDelayDays.Location = new System.Drawing.Point(21, 29);
            this.txtDelayDays.Name = "txtDelayDays";
            this.txtDelayDays.Size = new System.Drawing.Size(148, 22);
            this.txtDelayDays.TabIndex = 26;
            this.txtDelayDays.DoubleClick += new System.EventHandler(this.txtDelayDays_DoubleClick);
            // 
            // lblDelay
            // 
            this.lblDelay.AutoSize = true;
            this.lblDelay.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblDelay.Location = new System.Drawing.Point(23, 11);
            this.lblDelay.Name = "lblDelay";
            this.lblDelay.Size = new System.Drawing.Size(102, 16);
            this.lblDelay.TabIndex = 25;
            this.lblDelay.Text = "Lead / Lag Days";
            this.lblDelay.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label6.Dock = System.Windows.Forms.DockStyle.Top;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(0, 0);
            this.label6.Name = "label6";
            this.label6.Padding = new System.Windows.Forms.Padding(5);
            this.label6.Size = new System.Drawing.Size(294, 27);
            this.label6.TabIndex = 23;
            this.label6.Text = "Task List with Links";
            // 
            // lstStyle
            // 
            this.lstStyle.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lstStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lstStyle.FormattingEnabled = true;
            this.lstStyle.ItemHeight = 16;
            this.lstStyle.Location = new System.Drawing.Point(0, 27);
            this.lstStyle.Name = "lstStyle";
            this.lstStyle.Size = new System.Drawing.Size(321, 328);
            this.lstStyle.TabIndex = 30;
            this.lstStyle.SelectedIndexChanged += new System.EventHandler(this.lstStyle_SelectedIndexChanged);
            // 
            // lblStyle
            // 
            this.lblStyle.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblStyle.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblStyle.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblStyle.Location = new System.Drawing.Point(0, 0);
            this.lblStyle.Name = "lblStyle";
            this.lblStyle.Padding = new System.Windows.Forms.Padding(5);
            this.lblStyle.Size = new System.Drawing.Size(321, 27);
            this.lblStyle.TabIndex = 29;
            this.lblStyle.Text = "Link Styles";
            // 
            // btnUpdate
            // 
            this.btnUpdate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnUpdate.Location = new System.Drawing.Point(172, 29);
            this.btnUpdate.Name = "btnUpdate";
            this.btnUpdate.Size = new System.Drawing.Size(127, 25);
            this.btnUpdate.TabIndex = 32;
            this.btnUpdate.Text = "&Update";
            this.btnUpdate.UseVisualStyleBackColor = true;
            this.btnUpdate.Click += new System.EventHandler(this.btnUpdate_Click);
            // 
            // btnDelete
            // 
            this.btnDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(820, 15);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(127, 25);
            this.btnDelete.TabIndex = 33;
            this.btnDelete.Text = "&Delete";
            this.btnDelete.UseVisualStyleBackColor = true;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnExit
            // 
            this.btnExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnExit.Location = new System.Drawing.Point(172, 60);
            this.btnExit.Name = "btnExit";
            this.btnExit.Size = new System.Drawing.Size(127, 25);
            this.btnExit.TabIndex = 34;
            this.btnExit.Text = "E&xit";
            this.btnExit.UseVisualStyleBackColor = true;
            this.btnExit.Click += new System.EventHandler(this.btnExit_Click);
            // 
            // xCalender
            // 
            this.xCalender.Font = new System.Drawing.Font("Times New Roman", 14F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xCalender.Location = new System.Drawing.Point(43, 102);
            this.xCalender.Name = "xCalender";
            this.xCalender.TabIndex = 39;
            this.xCalender.Visible = false;
            this.xCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalender_DateSelected);
            // 
            // lblWF
            // 
            this.lblWF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblWF.Location = new System.Drawing.Point(3, 15);
            this.lblWF.Name = "lblWF";
            this.lblWF.Size = new System.Drawing.Size(222, 25);
            this.lblWF.TabIndex = 65;
            this.lblWF.Text = "Workfront List";
            this.lblWF.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblWF.Click += new System.EventHandler(this.lblWF_Click);
            // 
            // lblItem
            // 
            this.lblItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblItem.Location = new System.Drawing.Point(231, 15);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(222, 25);
            this.lblItem.TabIndex = 67;
            this.lblItem.Text = "Item List";
            this.lblItem.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblItem.Click += new System.EventHandler(this.lblItem_Click);
            // 
            // lblParam
            // 
            this.lblParam.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblParam.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblParam.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblParam.Location = new System.Drawing.Point(0, 0);
            this.lblParam.Name = "lblParam";
            this.lblParam.Padding = new System.Windows.Forms.Padding(5);
            this.lblParam.Size = new System.Drawing.Size(640, 27);
            this.lblParam.TabIndex = 69;
            this.lblParam.Text = "Parent";
            // 
            // TVPTasks
            // 
            this.TVPTasks.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVPTasks.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVPTasks.HideSelection = false;
            this.TVPTasks.Location = new System.Drawing.Point(0, 27);
            this.TVPTasks.Name = "TVPTasks";
            this.TVPTasks.Size = new System.Drawing.Size(640, 494);
            this.TVPTasks.TabIndex = 71;
            this.TVPTasks.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // btnDeleteAll
            // 
            this.btnDeleteAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteAll.Location = new System.Drawing.Point(953, 15);
            this.btnDeleteAll.Name = "btnDeleteAll";
            this.btnDeleteAll.Size = new System.Drawing.Size(127, 25);
            this.btnDeleteAll.TabIndex = 74;
            this.btnDeleteAll.Text = "Delete All";
            this.btnDeleteAll.UseVisualStyleBackColor = true;
            this.btnDeleteAll.Click += new System.EventHandler(this.btnDeleteAll_Click);
            // 
            // mnuStrip
            // 
            this.mnuStrip.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.mnuStrip.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.nodeLinksToolStripMenuItem,
            this.writeToolStripMenuItem,
            this.readToolStripMenuItem,
            this.deleteToolStripMenuItem});
            this.mnuStrip.Location = new System.Drawing.Point(0, 0);
            this.mnuStrip.Name = "mnuStrip";
            this.mnuStrip.Size = new System.Drawing.Size(1287, 24);
            this.mnuStrip.TabIndex = 76;
            this.mnuStrip.Text = "menuStrip1";
            // 
            // nodeLinksToolStripMenuItem
            // 
            this.nodeLinksToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuNodeAssignToall});
            this.nodeLinksToolStripMenuItem.Name = "nodeLinksToolStripMenuItem";
            this.nodeLinksToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
            this.nodeLinksToolStripMenuItem.Text = "Tools";
            // 
            // mnuNodeAssignToall
            // 
            this.mnuNodeAssignToall.Name = "mnuNodeAssignToall";
            this.mnuNodeAssignToall.Size = new System.Drawing.Size(192, 22);
            this.mnuNodeAssignToall.Text = "Assign To All Stretches";
            this.mnuNodeAssignToall.Click += new System.EventHandler(this.mnuNodeAssignToall_Click);
            // 
            // writeToolStripMenuItem
            // 
            this.writeToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuWriteAll,
            this.toolStripMenuItem1,
            this.mnuWriteCurItemCurWF,
            this.mnuWriteCurItemSSWF,
            this.mnuWriteSSItemCurWF,
            this.mnuWriteSSItemSSWF});
            this.writeToolStripMenuItem.Name = "writeToolStripMenuItem";
            this.writeToolStripMenuItem.Size = new System.Drawing.Size(47, 20);
            this.writeToolStripMenuItem.Text = "Write";
            // 
            // mnuWriteAll
            // 
            this.mnuWriteAll.Name = "mnuWriteAll";
            this.mnuWriteAll.Size = new System.Drawing.Size(162, 22);
            this.mnuWriteAll.Text = "All";
            this.mnuWriteAll.Click += new System.EventHandler(this.mnuWriteAll_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(159, 6);
            // 
            // mnuWriteCurItemCurWF
            // 
            this.mnuWriteCurItemCurWF.Name = "mnuWriteCurItemCurWF";
            this.mnuWriteCurItemCurWF.Size = new System.Drawing.Size(162, 22);
            this.mnuWriteCurItemCurWF.Text = "Cur Item Cur WF";
            this.mnuWriteCurItemCurWF.Click += new System.EventHandler(this.mnuWriteCurItemCurWF_Click);
            // 
            // mnuWriteCurItemSSWF
            // 
            this.mnuWriteCurItemSSWF.Name = "mnuWriteCurItemSSWF";
            this.mnuWriteCurItemSSWF.Size = new System.Drawing.Size(162, 22);
            this.mnuWriteCurItemSSWF.Text = "Cur Item SS WF";
            this.mnuWriteCurItemSSWF.Click += new System.EventHandler(this.mnuWriteCurItemSSWF_Click);
            // 
            // mnuWriteSSItemCurWF
            // 
            this.mnuWriteSSItemCurWF.Name = "mnuWriteSSItemCurWF";
            this.mnuWriteSSItemCurWF.Size = new System.Drawing.Size(162, 22);
            this.mnuWriteSSItemCurWF.Text = "SS Items Cur WF";
            this.mnuWriteSSItemCurWF.Click += new System.EventHandler(this.mnuWriteSSItemCurWF_Click);
            // 
            // mnuWriteSSItemSSWF
            // 
            this.mnuWriteSSItemSSWF.Name = "mnuWriteSSItemSSWF";
            this.mnuWriteSSItemSSWF.Size = new System.Drawing.Size(162, 22);
            this.mnuWriteSSItemSSWF.Text = "SS Items SS WF";
            this.mnuWriteSSItemSSWF.Click += new System.EventHandler(this.mnuWriteSSItemSSWF_Click);
            // 
            // readToolStripMenuItem
            // 
            this.readToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuReadAll,
            this.toolStripMenuItem2,
            this.mnuReadCurItemCurWF,
            this.mnuReadCurItemSSWF,
            this.mnuReadSSItemCurWF,
            this.mnuReadSSItemSSWF});
            this.readToolStripMenuItem.Name = "readToolStripMenuItem";
            this.readToolStripMenuItem.Size = new System.Drawing.Size(45, 20);
            this.readToolStripMenuItem.Text = "Read";
            // 
            // mnuReadAll
            // 
            this.mnuReadAll.Name = "mnuReadAll";
            this.mnuReadAll.Size = new System.Drawing.Size(162, 22);
            this.mnuReadAll.Text = "All";
            this.mnuReadAll.Click += new System.EventHandler(this.mnuReadAll_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(159, 6);
            // 
            // mnuReadCurItemCurWF
            // 
            this.mnuReadCurItemCurWF.Name = "mnuReadCurItemCurWF";
            this.mnuReadCurItemCurWF.Size = new System.Drawing.Size(162, 22);
            this.mnuReadCurItemCurWF.Text = "Cur Item Cur WF";
            this.mnuReadCurItemCurWF.Click += new System.EventHandler(this.mnuReadCurItemCurWF_Click);
            // 
            // mnuReadCurItemSSWF
            // 
            this.mnuReadCurItemSSWF.Name = "mnuReadCurItemSSWF";
            this.mnuReadCurItemSSWF.Size = new System.Drawing.Size(162, 22);
            this.mnuReadCurItemSSWF.Text = "Cur Item SS WF";
            this.mnuReadCurItemSSWF.Click += new System.EventHandler(this.mnuReadCurItemSSWF_Click);
            // 
            // mnuReadSSItemCurWF
            // 
            this.mnuReadSSItemCurWF.Name = "mnuReadSSItemCurWF";
            this.mnuReadSSItemCurWF.Size = new System.Drawing.Size(162, 22);
            this.mnuReadSSItemCurWF.Text = "SS Item Cur WF";
            this.mnuReadSSItemCurWF.Click += new System.EventHandler(this.mnuReadSSItemCurWF_Click);
            // 
            // mnuReadSSItemSSWF
            // 
            this.mnuReadSSItemSSWF.Name = "mnuReadSSItemSSWF";
            this.mnuReadSSItemSSWF.Size = new System.Drawing.Size(162, 22);
            this.mnuReadSSItemSSWF.Text = "SS Item SS WF";
            this.mnuReadSSItemSSWF.Click += new System.EventHandler(this.mnuReadSSItemSSWF_Click);
            // 
            // deleteToolStripMenuItem
            // 
            this.deleteToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuDeleteAll,
            this.toolStripMenuItem3,
            this.mnuDelCurItemCurWF,
            this.mnuDelCurItemSSWF,
            this.mnuDelSSItemCurWF,
            this.mnuDelSSItemSSWF});
            this.deleteToolStripMenuItem.Name = "deleteToolStripMenuItem";
            this.deleteToolStripMenuItem.Size = new System.Drawing.Size(52, 20);
            this.deleteToolStripMenuItem.Text = "Delete";
            // 
            // mnuDeleteAll
            // 
            this.mnuDeleteAll.Name = "mnuDeleteAll";
            this.mnuDeleteAll.Size = new System.Drawing.Size(162, 22);
            this.mnuDeleteAll.Text = "All";
            this.mnuDeleteAll.Click += new System.EventHandler(this.mnuDeleteAll_Click);
            // 
            // toolStripMenuItem3
            // 
            this.toolStripMenuItem3.Name = "toolStripMenuItem3";
            this.toolStripMenuItem3.Size = new System.Drawing.Size(159, 6);
            // 
            // mnuDelCurItemCurWF
            // 
            this.mnuDelCurItemCurWF.Name = "mnuDelCurItemCurWF";
            this.mnuDelCurItemCurWF.Size = new System.Drawing.Size(162, 22);
            this.mnuDelCurItemCurWF.Text = "Cur Item Cur WF";
            this.mnuDelCurItemCurWF.Click += new System.EventHandler(this.mnuDelCurItemCurWF_Click);
            // 
            // mnuDelCurItemSSWF
            // 
            this.mnuDelCurItemSSWF.Name = "mnuDelCurItemSSWF";
            this.mnuDelCurItemSSWF.Size = new System.Drawing.Size(162, 22);
            this.mnuDelCurItemSSWF.Text = "Cur Item SS WF";
            this.mnuDelCurItemSSWF.Click += new System.EventHandler(this.mnuDelCurItemSSWF_Click);
            // 
            // mnuDelSSItemCurWF
            // 
            this.mnuDelSSItemCurWF.Name = "mnuDelSSItemCurWF";
            this.mnuDelSSItemCurWF.Size = new System.Drawing.Size(162, 22);
            this.mnuDelSSItemCurWF.Text = "SS Item Cur WF";
            this.mnuDelSSItemCurWF.Click += new System.EventHandler(this.mnuDelSSItemCurWF_Click);
            // 
            // mnuDelSSItemSSWF
            // 
            this.mnuDelSSItemSSWF.Name = "mnuDelSSItemSSWF";
            this.mnuDelSSItemSSWF.Size = new System.Drawing.Size(162, 22);
            this.mnuDelSSItemSSWF.Text = "SS Item SS WF";
            this.mnuDelSSItemSSWF.Click += new System.EventHandler(this.mnuDelSSItemSSWF_Click);
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabTreeView);
            this.TC.Controls.Add(this.tabGridView);
            this.TC.Location = new System.Drawing.Point(4, 27);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1283, 614);
            this.TC.TabIndex = 77;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabTreeView
            // 
            this.tabTreeView.Controls.Add(this.SCLink1);
            this.tabTreeView.Location = new System.Drawing.Point(4, 22);
            this.tabTreeView.Name = "tabTreeView";
            this.tabTreeView.Padding = new System.Windows.Forms.Padding(3);
            this.tabTreeView.Size = new System.Drawing.Size(1275, 588);
            this.tabTreeView.TabIndex = 0;
            this.tabTreeView.Text = "TreeView";
            this.tabTreeView.UseVisualStyleBackColor = true;
            // 
            // SCLink1
            // 
            this.SCLink1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCLink1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCLink1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCLink1.IsSplitterFixed = true;
            this.SCLink1.Location = new System.Drawing.Point(3, 3);
            this.SCLink1.Name = "SCLink1";
            this.SCLink1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCLink1.Panel1
            // 
            this.SCLink1.Panel1.Controls.Add(this.btnDeleteAll);
            this.SCLink1.Panel1.Controls.Add(this.btnDelete);
            this.SCLink1.Panel1.Controls.Add(this.btnAdd);
            this.SCLink1.Panel1.Controls.Add(this.lblWF);
            this.SCLink1.Panel1.Controls.Add(this.lblItem);
            // 
            // SCLink1.Panel2
            // 
            this.SCLink1.Panel2.Controls.Add(this.SCLink2);
            this.SCLink1.Size = new System.Drawing.Size(1269, 582);
            this.SCLink1.SplitterDistance = 55;
            this.SCLink1.TabIndex = 78;
            // 
            // SCLink2
            // 
            this.SCLink2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCLink2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCLink2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCLink2.IsSplitterFixed = true;
            this.SCLink2.Location = new System.Drawing.Point(0, 0);
            this.SCLink2.Name = "SCLink2";
            // 
            // SCLink2.Panel1
            // 
            this.SCLink2.Panel1.Controls.Add(this.TVTask);
            this.SCLink2.Panel1.Controls.Add(this.label6);
            // 
            // SCLink2.Panel2
            // 
            this.SCLink2.Panel2.Controls.Add(this.SCLink3);
            this.SCLink2.Size = new System.Drawing.Size(1269, 523);
            this.SCLink2.SplitterDistance = 296;
            this.SCLink2.TabIndex = 0;
            // 
            // SCLink3
            // 
            this.SCLink3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCLink3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCLink3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCLink3.IsSplitterFixed = true;
            this.SCLink3.Location = new System.Drawing.Point(0, 0);
            this.SCLink3.Name = "SCLink3";
            // 
            // SCLink3.Panel1
            // 
            this.SCLink3.Panel1.Controls.Add(this.SCLink4);
            // 
            // SCLink3.Panel2
            // 
            this.SCLink3.Panel2.Controls.Add(this.TVPTasks);
            this.SCLink3.Panel2.Controls.Add(this.lblParam);
            this.SCLink3.Size = new System.Drawing.Size(969, 523);
            this.SCLink3.SplitterDistance = 323;
            this.SCLink3.TabIndex = 0;
            // 
            // SCLink4
            // 
            this.SCLink4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCLink4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCLink4.Location = new System.Drawing.Point(0, 0);
            this.SCLink4.Name = "SCLink4";
            this.SCLink4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCLink4.Panel1
            // 
            this.SCLink4.Panel1.Controls.Add(this.xCalender);
            this.SCLink4.Panel1.Controls.Add(this.lstStyle);
            this.SCLink4.Panel1.Controls.Add(this.lblStyle);
            // 
            // SCLink4.Panel2
            // 
            this.SCLink4.Panel2.Controls.Add(this.btnExit);
            this.SCLink4.Panel2.Controls.Add(this.btnUpdate);
            this.SCLink4.Panel2.Controls.Add(this.txtDelayDays);
            this.SCLink4.Panel2.Controls.Add(this.lblDelay);
            this.SCLink4.Size = new System.Drawing.Size(323, 523);
            this.SCLink4.SplitterDistance = 357;
            this.SCLink4.TabIndex = 0;
            // 
            // tabGridView
            // 
            this.tabGridView.Controls.Add(this.SCDGV1);
            this.tabGridView.Location = new System.Drawing.Point(4, 22);
            this.tabGridView.Name = "tabGridView";
            this.tabGridView.Padding = new System.Windows.Forms.Padding(3);
            this.tabGridView.Size = new System.Drawing.Size(1275, 588);
            this.tabGridView.TabIndex = 1;
            this.tabGridView.Text = "GridView";
            this.tabGridView.UseVisualStyleBackColor = true;
            // 
            // SCDGV1
            // 
            this.SCDGV1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCDGV1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCDGV1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCDGV1.IsSplitterFixed = true;
            this.SCDGV1.Location = new System.Drawing.Point(3, 3);
            this.SCDGV1.Name = "SCDGV1";
            this.SCDGV1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCDGV1.Panel1
            // 
            this.SCDGV1.Panel1.Controls.Add(this.lblGVWF);
            this.SCDGV1.Panel1.Controls.Add(this.lblGVItem);
            // 
            // SCDGV1.Panel2
            // 
            this.SCDGV1.Panel2.Controls.Add(this.SCDGV2);
            this.SCDGV1.Size = new System.Drawing.Size(1269, 582);
            this.SCDGV1.SplitterDistance = 56;
            this.SCDGV1.TabIndex = 79;
            // 
            // lblGVWF
            // 
            this.lblGVWF.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGVWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGVWF.Location = new System.Drawing.Point(14, 10);
            this.lblGVWF.Name = "lblGVWF";
            this.lblGVWF.Size = new System.Drawing.Size(222, 25);
            this.lblGVWF.TabIndex = 76;
            this.lblGVWF.Text = "Workfront List";
            this.lblGVWF.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblGVWF.Click += new System.EventHandler(this.lblGVWF_Click);
            // 
            // lblGVItem
            // 
            this.lblGVItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblGVItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblGVItem.Location = new System.Drawing.Point(242, 10);
            this.lblGVItem.Name = "lblGVItem";
            this.lblGVItem.Size = new System.Drawing.Size(222, 25);
            this.lblGVItem.TabIndex = 77;
            this.lblGVItem.Text = "Item List";
            this.lblGVItem.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.lblGVItem.Click += new System.EventHandler(this.lblGVItem_Click);
            // 
            // SCDGV2
            // 
            this.SCDGV2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCDGV2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCDGV2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCDGV2.IsSplitterFixed = true;
            this.SCDGV2.Location = new System.Drawing.Point(0, 0);
            this.SCDGV2.Name = "SCDGV2";
            // 
            // SCDGV2.Panel1
            // 
            this.SCDGV2.Panel1.Controls.Add(this.SCDGV3);
            // 
            // SCDGV2.Panel2
            // 
            this.SCDGV2.Panel2.Controls.Add(this.SCDGV4);
            this.SCDGV2.Size = new System.Drawing.Size(1269, 522);
            this.SCDGV2.SplitterDistance = 910;
            this.SCDGV2.TabIndex = 0;
            // 
            // SCDGV3
            // 
            this.SCDGV3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCDGV3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCDGV3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCDGV3.IsSplitterFixed = true;
            this.SCDGV3.Location = new System.Drawing.Point(0, 0);
            this.SCDGV3.Name = "SCDGV3";
            this.SCDGV3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // SCDGV3.Panel1
            // 
            this.SCDGV3.Panel1.Controls.Add(this.SpShChild);
            this.SCDGV3.Panel1.Controls.Add(this.label3);
            // 
            // SCDGV3.Panel2
            // 
            this.SCDGV3.Panel2.Controls.Add(this.SpShParent);
            this.SCDGV3.Panel2.Controls.Add(this.label4);
            this.SCDGV3.Size = new System.Drawing.Size(910, 522);
            this.SCDGV3.SplitterDistance = 245;
            this.SCDGV3.TabIndex = 0;
            // 
            // SpShChild
            // 
            this.SpShChild.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShChild.Location = new System.Drawing.Point(0, 28);
            this.SpShChild.Name = "SpShChild";
            this.SpShChild.Size = new System.Drawing.Size(908, 215);
            this.SpShChild.TabIndex = 36;
            this.SpShChild.Text = "spreadsheetControl1";
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(5);
            this.label3.Size = new System.Drawing.Size(908, 28);
            this.label3.TabIndex = 35;
            this.label3.Text = "Tasks";
            // 
            // SpShParent
            // 
            this.SpShParent.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShParent.Location = new System.Drawing.Point(0, 28);
            this.SpShParent.Name = "SpShParent";
            this.SpShParent.Size = new System.Drawing.Size(908, 243);
            this.SpShParent.TabIndex = 37;
            this.SpShParent.Text = "SpShParent";
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(5);
            this.label4.Size = new System.Drawing.Size(908, 28);
            this.label4.TabIndex = 36;
            this.label4.Text = "Predecessors";
            // 
            // SCDGV4
            // 
            this.SCDGV4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCDGV4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCDGV4.Location = new System.Drawing.Point(0, 0);
            this.SCDGV4.Name = "SCDGV4";
            // 
            // SCDGV4.Panel1
            // 
            this.SCDGV4.Panel1.Controls.Add(this.TVLinkStyles);
            this.SCDGV4.Panel1.Controls.Add(this.label2);
            // 
            // SCDGV4.Panel2
            // 
            this.SCDGV4.Panel2.Controls.Add(this.txtGVLeadLag);
            this.SCDGV4.Panel2.Controls.Add(this.btnGVExit);
            this.SCDGV4.Panel2.Controls.Add(this.label1);
            this.SCDGV4.Panel2.Controls.Add(this.btnGVUpDate);
            this.SCDGV4.Panel2.Controls.Add(this.btnGVAdd);
            this.SCDGV4.Panel2.Controls.Add(this.btnDVDelete);
            this.SCDGV4.Size = new System.Drawing.Size(355, 522);
            this.SCDGV4.SplitterDistance = 206;
            this.SCDGV4.TabIndex = 0;
            // 
            // TVLinkStyles
            // 
            this.TVLinkStyles.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVLinkStyles.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVLinkStyles.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVLinkStyles.FullRowSelect = true;
            this.TVLinkStyles.HideSelection = false;
            this.TVLinkStyles.Location = new System.Drawing.Point(0, 28);
            this.TVLinkStyles.Name = "TVLinkStyles";
            this.TVLinkStyles.Size = new System.Drawing.Size(204, 492);
            this.TVLinkStyles.TabIndex = 37;
            this.TVLinkStyles.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(5);
            this.label2.Size = new System.Drawing.Size(204, 28);
            this.label2.TabIndex = 33;
            this.label2.Text = "Link Styles";
            // 
            // txtGVLeadLag
            // 
            this.txtGVLeadLag.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtGVLeadLag.Location = new System.Drawing.Point(3, 28);
            this.txtGVLeadLag.Name = "txtGVLeadLag";
            this.txtGVLeadLag.Size = new System.Drawing.Size(132, 22);
            this.txtGVLeadLag.TabIndex = 32;
            // 
            // btnGVExit
            // 
            this.btnGVExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnGVExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGVExit.Location = new System.Drawing.Point(8, 149);
            this.btnGVExit.Name = "btnGVExit";
            this.btnGVExit.Size = new System.Drawing.Size(127, 25);
            this.btnGVExit.TabIndex = 41;
            this.btnGVExit.Text = "E&xit";
            this.btnGVExit.UseVisualStyleBackColor = true;
            this.btnGVExit.Click += new System.EventHandler(this.btnGVExit_Click);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(5, 10);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(102, 16);
            this.label1.TabIndex = 31;
            this.label1.Text = "Lead / Lag Days";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // btnGVUpDate
            // 
            this.btnGVUpDate.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGVUpDate.Location = new System.Drawing.Point(8, 118);
            this.btnGVUpDate.Name = "btnGVUpDate";
            this.btnGVUpDate.Size = new System.Drawing.Size(127, 25);
            this.btnGVUpDate.TabIndex = 40;
            this.btnGVUpDate.Text = "&Update";
            this.btnGVUpDate.UseVisualStyleBackColor = true;
            // 
            // btnGVAdd
            // 
            this.btnGVAdd.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnGVAdd.Location = new System.Drawing.Point(8, 56);
            this.btnGVAdd.Name = "btnGVAdd";
            this.btnGVAdd.Size = new System.Drawing.Size(127, 25);
            this.btnGVAdd.TabIndex = 38;
            this.btnGVAdd.Text = "&Add";
            this.btnGVAdd.UseVisualStyleBackColor = true;
            this.btnGVAdd.Click += new System.EventHandler(this.btnGVAdd_Click);
            // 
            // btnDVDelete
            // 
            this.btnDVDelete.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDVDelete.Location = new System.Drawing.Point(8, 87);
            this.btnDVDelete.Name = "btnDVDelete";
            this.btnDVDelete.Size = new System.Drawing.Size(127, 25);
            this.btnDVDelete.TabIndex = 39;
            this.btnDVDelete.Text = "&Delete";
            this.btnDVDelete.UseVisualStyleBackColor = true;
            // 
            // frmLinkTask
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.CancelButton = this.btnExit;
            this.ClientSize = new System.Drawing.Size(1287, 647);
            this.Controls.Add(this.TC);
            this.Controls.Add(this.mnuStrip);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MainMenuStrip = this.mnuStrip;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLinkTask";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.frmLinkTask_Load);
            this.mnuStrip.ResumeLayout(false);
            this.mnuStrip.PerformLayout();
            this.TC.ResumeLayout(false);
            this.tabTreeView.ResumeLayout(false);
            this.SCLink1.Panel1.ResumeLayout(false);
            this.SCLink1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCLink1)).EndInit();
            this.SCLink1.ResumeLayout(false);
            this.SCLink2.Panel1.ResumeLayout(false);
            this.SCLink2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCLink2)).EndInit();
            this.SCLink2.ResumeLayout(false);
            this.SCLink3.Panel1.ResumeLayout(false);
            this.SCLink3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCLink3)).EndInit();
            this.SCLink3.ResumeLayout(false);
            this.SCLink4.Panel1.ResumeLayout(false);
            this.SCLink4.Panel2.ResumeLayout(false);
            this.SCLink4.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCLink4)).EndInit();
            this.SCLink4.ResumeLayout(false);
            this.tabGridView.ResumeLayout(false);
            this.SCDGV1.Panel1.ResumeLayout(false);
            this.SCDGV1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCDGV1)).EndInit();
            this.SCDGV1.ResumeLayout(false);
            this.SCDGV2.Panel1.ResumeLayout(false);
            this.SCDGV2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCDGV2)).EndInit();
            this.SCDGV2.ResumeLayout(false);
            this.SCDGV3.Panel1.ResumeLayout(false);
            this.SCDGV3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCDGV3)).EndInit();
            this.SCDGV3.ResumeLayout(false);
            this.SCDGV4.Panel1.ResumeLayout(false);
            this.SCDGV4.Panel2.ResumeLayout(false);
            this.SCDGV4.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCDGV4)).EndInit();
            this.SCDGV4.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.TreeView TVTask;
        private System.Windows.Forms.TextBox txtDelayDays;
        private System.Windows.Forms.Label lblDelay;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ListBox lstStyle;
        private System.Windows.Forms.Label lblStyle;
        private System.Windows.Forms.Button btnUpdate;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnExit;
        private System.Windows.Forms.MonthCalendar xCalender;
        private System.Windows.Forms.Label lblWF;
        private System.Windows.Forms.Label lblItem;
        private System.Windows.Forms.Label lblParam;
        private System.Windows.Forms.TreeView TVPTasks;

        private string mType = "";
        private string mV1 = "";
        private string mV2 = "";
        private string mV3 = "";
        private string mV4 = "";

        private System.Windows.Forms.ToolTip TT = new System.Windows.Forms.ToolTip();
        private System.Windows.Forms.Button btnDeleteAll;
        private System.Windows.Forms.MenuStrip mnuStrip;
        private System.Windows.Forms.ToolStripMenuItem nodeLinksToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuNodeAssignToall;
        private System.Windows.Forms.ToolStripMenuItem writeToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuWriteAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem mnuWriteCurItemCurWF;
        private System.Windows.Forms.ToolStripMenuItem readToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuReadAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
        private System.Windows.Forms.ToolStripMenuItem mnuReadCurItemCurWF;
        private System.Windows.Forms.ToolStripMenuItem deleteToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem mnuDeleteAll;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem3;
        private System.Windows.Forms.ToolStripMenuItem mnuDelCurItemCurWF;
        private System.Windows.Forms.ToolStripMenuItem mnuWriteCurItemSSWF;
        private System.Windows.Forms.ToolStripMenuItem mnuWriteSSItemCurWF;
        private System.Windows.Forms.ToolStripMenuItem mnuWriteSSItemSSWF;
        private System.Windows.Forms.ToolStripMenuItem mnuReadCurItemSSWF;
        private System.Windows.Forms.ToolStripMenuItem mnuReadSSItemCurWF;
        private System.Windows.Forms.ToolStripMenuItem mnuReadSSItemSSWF;
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.ToolStripMenuItem mnuDelCurItemSSWF;
        private System.Windows.Forms.ToolStripMenuItem mnuDelSSItemCurWF;
        private System.Windows.Forms.ToolStripMenuItem mnuDelSSItemSSWF;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabTreeView;
        private System.Windows.Forms.TabPage tabGridView;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtGVLeadLag;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TreeView TVLinkStyles;
        private System.Windows.Forms.Button btnGVExit;
        private System.Windows.Forms.Button btnGVUpDate;
        private System.Windows.Forms.Button btnDVDelete;
        private System.Windows.Forms.Button btnGVAdd;
        private System.Windows.Forms.Label lblGVWF;
        private System.Windows.Forms.Label lblGVItem;

        private System.Windows.Forms.SplitContainer SCLink1;
        private System.Windows.Forms.SplitContainer SCLink2;
        private System.Windows.Forms.SplitContainer SCLink3;
        private System.Windows.Forms.SplitContainer SCLink4;
        private System.Windows.Forms.SplitContainer SCDGV1;
        private System.Windows.Forms.SplitContainer SCDGV2;
        private System.Windows.Forms.SplitContainer SCDGV3;
        private System.Windows.Forms.SplitContainer SCDGV4;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShChild;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShParent;
    }
}
