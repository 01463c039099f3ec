namespace DaldaDex
{
    partial class frmPTMRFI_Linear
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTMRFI_Linear));
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.mSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.lblStatus = new System.Windows.Forms.Label();
            this.MyToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.TT = new System.Windows.Forms.ToolTip(this.components);
            this.TC = new System.Windows.Forms.TabControl();
            this.tabDailyEntry = new System.Windows.Forms.TabPage();
            this.splitContainer19 = new System.Windows.Forms.SplitContainer();
            this.cmbAln = new System.Windows.Forms.ComboBox();
            this.btnDPRCopy = new System.Windows.Forms.Button();
            this.btnDPRDelSel = new System.Windows.Forms.Button();
            this.btnDPRDelete = new System.Windows.Forms.Button();
            this.btnDPRWriteAll = new System.Windows.Forms.Button();
            this.btnDPRReadAll = new System.Windows.Forms.Button();
            this.btnDPRUpdate = new System.Windows.Forms.Button();
            this.txtDPRDate = new System.Windows.Forms.TextBox();
            this.btnDPRSave = new System.Windows.Forms.Button();
            this.btnDPRDateNext = new System.Windows.Forms.Button();
            this.btnDPRDatePre = new System.Windows.Forms.Button();
            this.xDPRCalenderWF = new System.Windows.Forms.MonthCalendar();
            this.SpShDPR = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabFilterRep = new System.Windows.Forms.TabPage();
            this.splitContainer27 = new System.Windows.Forms.SplitContainer();
            this.TVFilter = new System.Windows.Forms.TreeView();
            this.xCalRep = new System.Windows.Forms.MonthCalendar();
            this.SPSCRep = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabWorkComplete = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.btnWCWriteFile = new System.Windows.Forms.Button();
            this.btnWCReadFile = new System.Windows.Forms.Button();
            this.btnWCCopyPrevMonth = new System.Windows.Forms.Button();
            this.btnWCDelSelItem = new System.Windows.Forms.Button();
            this.btnWCSave = new System.Windows.Forms.Button();
            this.btnWCShowAll = new System.Windows.Forms.Button();
            this.btnWCDeleteMonth = new System.Windows.Forms.Button();
            this.btnWCStripChart = new System.Windows.Forms.Button();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.TVWCMonth = new System.Windows.Forms.TreeView();
            this.label13 = new System.Windows.Forms.Label();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.TVWCItem = new System.Windows.Forms.TreeView();
            this.lblWcItems = new System.Windows.Forms.Label();
            this.SPSCWC = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabReConciliation = new System.Windows.Forms.TabPage();
            this.splitContainer16 = new System.Windows.Forms.SplitContainer();
            this.btnReConSIAllWF = new System.Windows.Forms.Button();
            this.btnReConStripChartSISWF = new System.Windows.Forms.Button();
            this.splitContainer17 = new System.Windows.Forms.SplitContainer();
            this.TVReConMonths = new System.Windows.Forms.TreeView();
            this.label33 = new System.Windows.Forms.Label();
            this.splitContainer18 = new System.Windows.Forms.SplitContainer();
            this.TVReConItems = new System.Windows.Forms.TreeView();
            this.label34 = new System.Windows.Forms.Label();
            this.SPSCReCon = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabIVDPR = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.btnInValidWFItem = new System.Windows.Forms.Button();
            this.btnInValDel = new System.Windows.Forms.Button();
            this.btnShowInValid = new System.Windows.Forms.Button();
            this.label18 = new System.Windows.Forms.Label();
            this.lblInValidDPR = new System.Windows.Forms.Label();
            this.lblInValidMonth = new System.Windows.Forms.Label();
            this.SpShIV = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabUserData = new System.Windows.Forms.TabPage();
            this.splitContainer21 = new System.Windows.Forms.SplitContainer();
            this.splitContainer23 = new System.Windows.Forms.SplitContainer();
            this.btnUserDataDatePre = new System.Windows.Forms.Button();
            this.txtUserDataDate = new System.Windows.Forms.TextBox();
            this.btnRepUserDateNext = new System.Windows.Forms.Button();
            this.splitContainer24 = new System.Windows.Forms.SplitContainer();
            this.rbtnUserDataDay = new System.Windows.Forms.RadioButton();
            this.rbtnUserDataAll = new System.Windows.Forms.RadioButton();
            this.rbtnUserDataMonth = new System.Windows.Forms.RadioButton();
            this.btnUserDataShow = new System.Windows.Forms.Button();
            this.splitContainer22 = new System.Windows.Forms.SplitContainer();
            this.xUserDataCalender = new System.Windows.Forms.MonthCalendar();
            this.TVUserData = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.SpShUserData = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabImages = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.btnImagesDatePre = new System.Windows.Forms.Button();
            this.txtImagesDate = new System.Windows.Forms.TextBox();
            this.btnImagesDateNext = new System.Windows.Forms.Button();
            this.splitContainer15 = new System.Windows.Forms.SplitContainer();
            this.rbtnImagesDay = new System.Windows.Forms.RadioButton();
            this.rbtnImagesAll = new System.Windows.Forms.RadioButton();
            this.rbtnImagesMonth = new System.Windows.Forms.RadioButton();
            this.btnImagesOpen = new System.Windows.Forms.Button();
            this.chkImagesSaveToLocal = new System.Windows.Forms.CheckBox();
            this.btnImagesShow = new System.Windows.Forms.Button();
            this.splitContainer25 = new System.Windows.Forms.SplitContainer();
            this.xCalImages = new System.Windows.Forms.MonthCalendar();
            this.TVImagesSelection = new System.Windows.Forms.TreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainer26 = new System.Windows.Forms.SplitContainer();
            this.SpShImages = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.PB = new System.Windows.Forms.PictureBox();
            this.tabApp12 = new System.Windows.Forms.TabPage();
            this.splitContainer20 = new System.Windows.Forms.SplitContainer();
            this.label6 = new System.Windows.Forms.Label();
            this.txtAppRemark = new System.Windows.Forms.TextBox();
            this.btnApp12Exit = new System.Windows.Forms.Button();
            this.label5 = new System.Windows.Forms.Label();
            this.txtAppSplit = new System.Windows.Forms.TextBox();
            this.btnAppSplit = new System.Windows.Forms.Button();
            this.btnAppOnHold2 = new System.Windows.Forms.Button();
            this.btnAppRejected2 = new System.Windows.Forms.Button();
            this.btnAppApproval2 = new System.Windows.Forms.Button();
            this.btnAppOnHold1 = new System.Windows.Forms.Button();
            this.btnAppRejected1 = new System.Windows.Forms.Button();
            this.btnAppApproval1 = new System.Windows.Forms.Button();
            this.txtApp12Date = new System.Windows.Forms.TextBox();
            this.btnApp12DateNext = new System.Windows.Forms.Button();
            this.btnApp12DatePre = new System.Windows.Forms.Button();
            this.xCalApp12Date = new System.Windows.Forms.MonthCalendar();
            this.SpShApp12 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabApp3 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnApp3Refresh = new System.Windows.Forms.Button();
            this.button5 = new System.Windows.Forms.Button();
            this.txtApp3Date1 = new System.Windows.Forms.TextBox();
            this.btnApp3Date1Next = new System.Windows.Forms.Button();
            this.btnApp3Date1Pre = new System.Windows.Forms.Button();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.SpShApp31 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.btnApp3Delete = new System.Windows.Forms.Button();
            this.txtApp3No = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.txtApp3D = new System.Windows.Forms.TextBox();
            this.label21 = new System.Windows.Forms.Label();
            this.txtApp3B = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.txtApp3L = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.txtApp3Qty = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtApp3ChTo = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.txtApp3ChFrom = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbApp3NewPhase = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.txtApp3Date2 = new System.Windows.Forms.TextBox();
            this.btnApp3Date2Next = new System.Windows.Forms.Button();
            this.btnApp3Date2Pre = new System.Windows.Forms.Button();
            this.btnAppApproval3 = new System.Windows.Forms.Button();
            this.txtApp3Remark = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.SpShApp32 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.xCalApp3Date = new System.Windows.Forms.MonthCalendar();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.TC.SuspendLayout();
            this.tabDailyEntry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer19)).BeginInit();
            this.splitContainer19.Panel1.SuspendLayout();
            this.splitContainer19.Panel2.SuspendLayout();
            this.splitContainer19.SuspendLayout();
            this.tabFilterRep.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer27)).BeginInit();
            this.splitContainer27.Panel1.SuspendLayout();
            this.splitContainer27.Panel2.SuspendLayout();
            this.splitContainer27.SuspendLayout();
            this.tabWorkComplete.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.tabReConciliation.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer16)).BeginInit();
            this.splitContainer16.Panel1.SuspendLayout();
            this.splitContainer16.Panel2.SuspendLayout();
            this.splitContainer16.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer17)).BeginInit();
            this.splitContainer17.Panel1.SuspendLayout();
            this.splitContainer17.Panel2.SuspendLayout();
            this.splitContainer17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer18)).BeginInit();
            this.splitContainer18.Panel1.SuspendLayout();
            this.splitContainer18.Panel2.SuspendLayout();
            this.splitContainer18.SuspendLayout();
            this.tabIVDPR.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            this.tabUserData.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer21)).BeginInit();
            this.splitContainer21.Panel1.SuspendLayout();
            this.splitContainer21.Panel2.SuspendLayout();
            this.splitContainer21.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer23)).BeginInit();
            this.splitContainer23.Panel1.SuspendLayout();
            this.splitContainer23.Panel2.SuspendLayout();
            this.splitContainer23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer24)).BeginInit();
            this.splitContainer24.Panel1.SuspendLayout();
            this.splitContainer24.Panel2.SuspendLayout();
            this.splitContainer24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer22)).BeginInit();
            this.splitContainer22.Panel1.SuspendLayout();
            this.splitContainer22.Panel2.SuspendLayout();
            this.splitContainer22.SuspendLayout();
            this.tabImages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer15)).BeginInit();
            this.splitContainer15.Panel1.SuspendLayout();
            this.splitContainer15.Panel2.SuspendLayout();
            this.splitContainer15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer25)).BeginInit();
            this.splitContainer25.Panel1.SuspendLayout();
            this.splitContainer25.Panel2.SuspendLayout();
            this.splitContainer25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer26)).BeginInit();
            this.splitContainer26.Panel1.SuspendLayout();
            this.splitContainer26.Panel2.SuspendLayout();
            this.splitContainer26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.PB)).BeginInit();
            this.tabApp12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).BeginInit();
            this.splitContainer20.Panel1.SuspendLayout();
            this.splitContainer20.Panel2.SuspendLayout();
            this.splitContainer20.SuspendLayout();
            this.tabApp3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).BeginInit();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).BeginInit();
            this.splitContainer12.Panel1.SuspendLayout();
            this.splitContainer12.Panel2.SuspendLayout();
            this.splitContainer12.SuspendLayout();
            this.SuspendLayout();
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
            this.lblStatus.Location = new System.Drawing.Point(0, 724);
            this.lblStatus.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(1370, 25);
            this.lblStatus.TabIndex = 161;
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabDailyEntry);
            this.TC.Controls.Add(this.tabFilterRep);
            this.TC.Controls.Add(this.tabWorkComplete);
            this.TC.Controls.Add(this.tabReConciliation);
            this.TC.Controls.Add(this.tabIVDPR);
            this.TC.Controls.Add(this.tabUserData);
            this.TC.Controls.Add(this.tabImages);
            this.TC.Controls.Add(this.tabApp12);
            this.TC.Controls.Add(this.tabApp3);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1370, 724);
            this.TC.TabIndex = 197;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabDailyEntry
            // 
            this.tabDailyEntry.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDailyEntry.Controls.Add(this.splitContainer19);
            this.tabDailyEntry.Location = new System.Drawing.Point(4, 24);
            this.tabDailyEntry.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDailyEntry.Name = "tabDailyEntry";
            this.tabDailyEntry.Padding = new System.Windows.Forms.Padding(6);
            this.tabDailyEntry.Size = new System.Drawing.Size(1362, 696);
            this.tabDailyEntry.TabIndex = 14;
            this.tabDailyEntry.Text = "Data Entry";
            this.tabDailyEntry.UseVisualStyleBackColor = true;
            // 
            // splitContainer19
            // 
            this.splitContainer19.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer19.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer19.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer19.IsSplitterFixed = true;
            this.splitContainer19.Location = new System.Drawing.Point(6, 6);
            this.splitContainer19.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer19.Name = "splitContainer19";
            this.splitContainer19.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer19.Panel1
            // 
            this.splitContainer19.Panel1.Controls.Add(this.cmbAln);
            this.splitContainer19.Panel1.Controls.Add(this.btnDPRCopy);
            this.splitContainer19.Panel1.Controls.Add(this.btnDPRDelSel);
            this.splitContainer19.Panel1.Controls.Add(this.btnDPRDelete);
            this.splitContainer19.Panel1.Controls.Add(this.btnDPRWriteAll);
            this.splitContainer19.Panel1.Controls.Add(this.btnDPRReadAll);
            this.splitContainer19.Panel1.Controls.Add(this.btnDPRUpdate);
            this.splitContainer19.Panel1.Controls.Add(this.txtDPRDate);
            this.splitContainer19.Panel1.Controls.Add(this.btnDPRSave);
            this.splitContainer19.Panel1.Controls.Add(this.btnDPRDateNext);
            this.splitContainer19.Panel1.Controls.Add(this.btnDPRDatePre);
            // 
            // splitContainer19.Panel2
            // 
            this.splitContainer19.Panel2.Controls.Add(this.xDPRCalenderWF);
            this.splitContainer19.Panel2.Controls.Add(this.SpShDPR);
            this.splitContainer19.Size = new System.Drawing.Size(1348, 682);
            this.splitContainer19.SplitterDistance = 68;
            this.splitContainer19.SplitterWidth = 5;
            this.splitContainer19.TabIndex = 1;
            this.splitContainer19.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer19_SplitterMoved);
            // 
            // cmbAln
            // 
            this.cmbAln.FormattingEnabled = true;
            this.cmbAln.Location = new System.Drawing.Point(232, 27);
            this.cmbAln.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbAln.Name = "cmbAln";
            this.cmbAln.Size = new System.Drawing.Size(216, 23);
            this.cmbAln.TabIndex = 232;
            this.cmbAln.SelectedIndexChanged += new System.EventHandler(this.cmbAln_SelectedIndexChanged);
            // 
            // btnDPRCopy
            // 
            this.btnDPRCopy.Location = new System.Drawing.Point(1196, 22);
            this.btnDPRCopy.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRCopy.Name = "btnDPRCopy";
            this.btnDPRCopy.Size = new System.Drawing.Size(117, 29);
            this.btnDPRCopy.TabIndex = 231;
            this.btnDPRCopy.Text = "Copy";
            this.btnDPRCopy.UseVisualStyleBackColor = true;
            this.btnDPRCopy.Click += new System.EventHandler(this.btnDPRCopy_Click);
            // 
            // btnDPRDelSel
            // 
            this.btnDPRDelSel.Location = new System.Drawing.Point(825, 22);
            this.btnDPRDelSel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRDelSel.Name = "btnDPRDelSel";
            this.btnDPRDelSel.Size = new System.Drawing.Size(117, 29);
            this.btnDPRDelSel.TabIndex = 230;
            this.btnDPRDelSel.Text = "Del Sel";
            this.btnDPRDelSel.UseVisualStyleBackColor = true;
            this.btnDPRDelSel.Click += new System.EventHandler(this.btnDPRDelSel_Click);
            // 
            // btnDPRDelete
            // 
            this.btnDPRDelete.Location = new System.Drawing.Point(701, 22);
            this.btnDPRDelete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRDelete.Name = "btnDPRDelete";
            this.btnDPRDelete.Size = new System.Drawing.Size(117, 29);
            this.btnDPRDelete.TabIndex = 220;
            this.btnDPRDelete.Text = "Delete";
            this.btnDPRDelete.UseVisualStyleBackColor = true;
            this.btnDPRDelete.Click += new System.EventHandler(this.btnDPRDelete_Click);
            // 
            // btnDPRWriteAll
            // 
            this.btnDPRWriteAll.Location = new System.Drawing.Point(1072, 22);
            this.btnDPRWriteAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRWriteAll.Name = "btnDPRWriteAll";
            this.btnDPRWriteAll.Size = new System.Drawing.Size(117, 29);
            this.btnDPRWriteAll.TabIndex = 219;
            this.btnDPRWriteAll.Text = "Write All";
            this.btnDPRWriteAll.UseVisualStyleBackColor = true;
            this.btnDPRWriteAll.Click += new System.EventHandler(this.btnDPRWriteAll_Click);
            // 
            // btnDPRReadAll
            // 
            this.btnDPRReadAll.Location = new System.Drawing.Point(948, 22);
            this.btnDPRReadAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRReadAll.Name = "btnDPRReadAll";
            this.btnDPRReadAll.Size = new System.Drawing.Size(117, 29);
            this.btnDPRReadAll.TabIndex = 218;
            this.btnDPRReadAll.Text = "Read All";
            this.btnDPRReadAll.UseVisualStyleBackColor = true;
            this.btnDPRReadAll.Click += new System.EventHandler(this.btnDPRReadAll_Click);
            // 
            // btnDPRUpdate
            // 
            this.btnDPRUpdate.Location = new System.Drawing.Point(578, 22);
            this.btnDPRUpdate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRUpdate.Name = "btnDPRUpdate";
            this.btnDPRUpdate.Size = new System.Drawing.Size(117, 29);
            this.btnDPRUpdate.TabIndex = 217;
            this.btnDPRUpdate.Text = "Update Cur Row";
            this.btnDPRUpdate.UseVisualStyleBackColor = true;
            this.btnDPRUpdate.Click += new System.EventHandler(this.btnDPRUpdate_Click);
            // 
            // txtDPRDate
            // 
            this.txtDPRDate.Location = new System.Drawing.Point(68, 24);
            this.txtDPRDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtDPRDate.Name = "txtDPRDate";
            this.txtDPRDate.Size = new System.Drawing.Size(107, 23);
            this.txtDPRDate.TabIndex = 215;
            this.txtDPRDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtDPRDate.TextChanged += new System.EventHandler(this.txtDPRDate_TextChanged);
            this.txtDPRDate.DoubleClick += new System.EventHandler(this.txtDPRDate_DoubleClick);
            // 
            // btnDPRSave
            // 
            this.btnDPRSave.Location = new System.Drawing.Point(454, 22);
            this.btnDPRSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRSave.Name = "btnDPRSave";
            this.btnDPRSave.Size = new System.Drawing.Size(117, 29);
            this.btnDPRSave.TabIndex = 214;
            this.btnDPRSave.Text = "Save";
            this.btnDPRSave.UseVisualStyleBackColor = true;
            this.btnDPRSave.Click += new System.EventHandler(this.btnDPRSave_Click);
            // 
            // btnDPRDateNext
            // 
            this.btnDPRDateNext.Location = new System.Drawing.Point(182, 21);
            this.btnDPRDateNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRDateNext.Name = "btnDPRDateNext";
            this.btnDPRDateNext.Size = new System.Drawing.Size(43, 29);
            this.btnDPRDateNext.TabIndex = 211;
            this.btnDPRDateNext.Text = ">";
            this.btnDPRDateNext.UseVisualStyleBackColor = true;
            this.btnDPRDateNext.Click += new System.EventHandler(this.btnDPRDateNext_Click);
            // 
            // btnDPRDatePre
            // 
            this.btnDPRDatePre.Location = new System.Drawing.Point(18, 21);
            this.btnDPRDatePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnDPRDatePre.Name = "btnDPRDatePre";
            this.btnDPRDatePre.Size = new System.Drawing.Size(43, 29);
            this.btnDPRDatePre.TabIndex = 209;
            this.btnDPRDatePre.Text = "<";
            this.btnDPRDatePre.UseVisualStyleBackColor = true;
            this.btnDPRDatePre.Click += new System.EventHandler(this.btnDPRDatePre_Click);
            // 
            // xDPRCalenderWF
            // 
            this.xDPRCalenderWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xDPRCalenderWF.Location = new System.Drawing.Point(37, 0);
            this.xDPRCalenderWF.Margin = new System.Windows.Forms.Padding(10);
            this.xDPRCalenderWF.Name = "xDPRCalenderWF";
            this.xDPRCalenderWF.TabIndex = 213;
            this.xDPRCalenderWF.Visible = false;
            this.xDPRCalenderWF.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.xDPRCalenderWF_DateChanged);
            this.xDPRCalenderWF.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xDPRCalender_DateSelected);
            // 
            // SpShDPR
            // 
            this.SpShDPR.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShDPR.Location = new System.Drawing.Point(0, 0);
            this.SpShDPR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShDPR.Name = "SpShDPR";
            this.SpShDPR.Size = new System.Drawing.Size(1346, 607);
            this.SpShDPR.TabIndex = 205;
            this.SpShDPR.Text = "spreadsheetControl1";
            this.SpShDPR.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShDPR_PopupMenuShowing);
            this.SpShDPR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShDPR_MouseClick);
            this.SpShDPR.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SpShDPR_MouseDoubleClick);
            // 
            // tabFilterRep
            // 
            this.tabFilterRep.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabFilterRep.Controls.Add(this.splitContainer27);
            this.tabFilterRep.Location = new System.Drawing.Point(4, 24);
            this.tabFilterRep.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabFilterRep.Name = "tabFilterRep";
            this.tabFilterRep.Padding = new System.Windows.Forms.Padding(6);
            this.tabFilterRep.Size = new System.Drawing.Size(1362, 696);
            this.tabFilterRep.TabIndex = 4;
            this.tabFilterRep.Text = "Filter Report";
            this.tabFilterRep.UseVisualStyleBackColor = true;
            // 
            // splitContainer27
            // 
            this.splitContainer27.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer27.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer27.IsSplitterFixed = true;
            this.splitContainer27.Location = new System.Drawing.Point(6, 6);
            this.splitContainer27.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer27.Name = "splitContainer27";
            // 
            // splitContainer27.Panel1
            // 
            this.splitContainer27.Panel1.Controls.Add(this.TVFilter);
            // 
            // splitContainer27.Panel2
            // 
            this.splitContainer27.Panel2.Controls.Add(this.xCalRep);
            this.splitContainer27.Panel2.Controls.Add(this.SPSCRep);
            this.splitContainer27.Size = new System.Drawing.Size(1348, 682);
            this.splitContainer27.SplitterDistance = 233;
            this.splitContainer27.SplitterWidth = 5;
            this.splitContainer27.TabIndex = 278;
            // 
            // TVFilter
            // 
            this.TVFilter.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVFilter.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVFilter.HideSelection = false;
            this.TVFilter.Location = new System.Drawing.Point(0, 0);
            this.TVFilter.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVFilter.Name = "TVFilter";
            this.TVFilter.Size = new System.Drawing.Size(233, 682);
            this.TVFilter.TabIndex = 267;
            this.TVFilter.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVFilter.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVFilter_AfterSelect);
            this.TVFilter.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVFilter_NodeMouseDoubleClick);
            // 
            // xCalRep
            // 
            this.xCalRep.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xCalRep.Location = new System.Drawing.Point(926, 152);
            this.xCalRep.Margin = new System.Windows.Forms.Padding(10);
            this.xCalRep.Name = "xCalRep";
            this.xCalRep.TabIndex = 208;
            this.xCalRep.Visible = false;
            this.xCalRep.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalShow_DateSelected);
            // 
            // SPSCRep
            // 
            this.SPSCRep.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCRep.Location = new System.Drawing.Point(0, 0);
            this.SPSCRep.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SPSCRep.Name = "SPSCRep";
            this.SPSCRep.Size = new System.Drawing.Size(1110, 682);
            this.SPSCRep.TabIndex = 276;
            this.SPSCRep.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCShowBy_PopupMenuShowing);
            // 
            // tabWorkComplete
            // 
            this.tabWorkComplete.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabWorkComplete.Controls.Add(this.splitContainer5);
            this.tabWorkComplete.Location = new System.Drawing.Point(4, 24);
            this.tabWorkComplete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabWorkComplete.Name = "tabWorkComplete";
            this.tabWorkComplete.Padding = new System.Windows.Forms.Padding(6);
            this.tabWorkComplete.Size = new System.Drawing.Size(1362, 696);
            this.tabWorkComplete.TabIndex = 6;
            this.tabWorkComplete.Text = "Work Complete";
            this.tabWorkComplete.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            this.splitContainer5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer5.IsSplitterFixed = true;
            this.splitContainer5.Location = new System.Drawing.Point(6, 6);
            this.splitContainer5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer5.Name = "splitContainer5";
            this.splitContainer5.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            this.splitContainer5.Panel1.Controls.Add(this.btnWCWriteFile);
            this.splitContainer5.Panel1.Controls.Add(this.btnWCReadFile);
            this.splitContainer5.Panel1.Controls.Add(this.btnWCCopyPrevMonth);
            this.splitContainer5.Panel1.Controls.Add(this.btnWCDelSelItem);
            this.splitContainer5.Panel1.Controls.Add(this.btnWCSave);
            this.splitContainer5.Panel1.Controls.Add(this.btnWCShowAll);
            this.splitContainer5.Panel1.Controls.Add(this.btnWCDeleteMonth);
            this.splitContainer5.Panel1.Controls.Add(this.btnWCStripChart);
            // 
            // splitContainer5.Panel2
            // 
            this.splitContainer5.Panel2.Controls.Add(this.splitContainer7);
            this.splitContainer5.Size = new System.Drawing.Size(1348, 682);
            this.splitContainer5.SplitterDistance = 70;
            this.splitContainer5.SplitterWidth = 5;
            this.splitContainer5.TabIndex = 273;
            // 
            // btnWCWriteFile
            // 
            this.btnWCWriteFile.Location = new System.Drawing.Point(379, 20);
            this.btnWCWriteFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWCWriteFile.Name = "btnWCWriteFile";
            this.btnWCWriteFile.Size = new System.Drawing.Size(118, 29);
            this.btnWCWriteFile.TabIndex = 281;
            this.btnWCWriteFile.Text = "Write File";
            this.btnWCWriteFile.UseVisualStyleBackColor = true;
            this.btnWCWriteFile.Click += new System.EventHandler(this.btnWCWriteFile_Click);
            // 
            // btnWCReadFile
            // 
            this.btnWCReadFile.Location = new System.Drawing.Point(254, 20);
            this.btnWCReadFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWCReadFile.Name = "btnWCReadFile";
            this.btnWCReadFile.Size = new System.Drawing.Size(118, 29);
            this.btnWCReadFile.TabIndex = 226;
            this.btnWCReadFile.Text = "Read File";
            this.btnWCReadFile.UseVisualStyleBackColor = true;
            this.btnWCReadFile.Click += new System.EventHandler(this.btnWCReadFile_Click);
            // 
            // btnWCCopyPrevMonth
            // 
            this.btnWCCopyPrevMonth.Location = new System.Drawing.Point(817, 20);
            this.btnWCCopyPrevMonth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWCCopyPrevMonth.Name = "btnWCCopyPrevMonth";
            this.btnWCCopyPrevMonth.Size = new System.Drawing.Size(118, 29);
            this.btnWCCopyPrevMonth.TabIndex = 277;
            this.btnWCCopyPrevMonth.Text = "Copy Prev Month";
            this.btnWCCopyPrevMonth.UseVisualStyleBackColor = true;
            this.btnWCCopyPrevMonth.Click += new System.EventHandler(this.btnWCCopyPrevMonth_Click);
            // 
            // btnWCDelSelItem
            // 
            this.btnWCDelSelItem.Location = new System.Drawing.Point(660, 20);
            this.btnWCDelSelItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWCDelSelItem.Name = "btnWCDelSelItem";
            this.btnWCDelSelItem.Size = new System.Drawing.Size(149, 29);
            this.btnWCDelSelItem.TabIndex = 270;
            this.btnWCDelSelItem.Text = "Delete Month Sel Item";
            this.btnWCDelSelItem.UseVisualStyleBackColor = true;
            this.btnWCDelSelItem.Click += new System.EventHandler(this.btnWCDelSelItem_Click);
            // 
            // btnWCSave
            // 
            this.btnWCSave.Location = new System.Drawing.Point(6, 20);
            this.btnWCSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWCSave.Name = "btnWCSave";
            this.btnWCSave.Size = new System.Drawing.Size(118, 29);
            this.btnWCSave.TabIndex = 228;
            this.btnWCSave.Text = "Save";
            this.btnWCSave.UseVisualStyleBackColor = true;
            this.btnWCSave.Click += new System.EventHandler(this.btnWCSave_Click);
            // 
            // btnWCShowAll
            // 
            this.btnWCShowAll.Location = new System.Drawing.Point(130, 20);
            this.btnWCShowAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWCShowAll.Name = "btnWCShowAll";
            this.btnWCShowAll.Size = new System.Drawing.Size(118, 29);
            this.btnWCShowAll.TabIndex = 279;
            this.btnWCShowAll.Text = "Show All";
            this.btnWCShowAll.UseVisualStyleBackColor = true;
            this.btnWCShowAll.Click += new System.EventHandler(this.btnWCShowAll_Click);
            // 
            // btnWCDeleteMonth
            // 
            this.btnWCDeleteMonth.Location = new System.Drawing.Point(504, 20);
            this.btnWCDeleteMonth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWCDeleteMonth.Name = "btnWCDeleteMonth";
            this.btnWCDeleteMonth.Size = new System.Drawing.Size(149, 29);
            this.btnWCDeleteMonth.TabIndex = 269;
            this.btnWCDeleteMonth.Text = "Delete Month All Items";
            this.btnWCDeleteMonth.UseVisualStyleBackColor = true;
            this.btnWCDeleteMonth.Click += new System.EventHandler(this.btnWCDeleteMonth_Click);
            // 
            // btnWCStripChart
            // 
            this.btnWCStripChart.Location = new System.Drawing.Point(1172, 23);
            this.btnWCStripChart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWCStripChart.Name = "btnWCStripChart";
            this.btnWCStripChart.Size = new System.Drawing.Size(118, 29);
            this.btnWCStripChart.TabIndex = 276;
            this.btnWCStripChart.Text = "Strip Chart";
            this.btnWCStripChart.UseVisualStyleBackColor = true;
            this.btnWCStripChart.Click += new System.EventHandler(this.btnWCStripChart_Click);
            // 
            // splitContainer7
            // 
            this.splitContainer7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer7.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.TVWCMonth);
            this.splitContainer7.Panel1.Controls.Add(this.label13);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.splitContainer6);
            this.splitContainer7.Size = new System.Drawing.Size(1346, 605);
            this.splitContainer7.SplitterDistance = 233;
            this.splitContainer7.SplitterWidth = 5;
            this.splitContainer7.TabIndex = 0;
            // 
            // TVWCMonth
            // 
            this.TVWCMonth.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWCMonth.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWCMonth.HideSelection = false;
            this.TVWCMonth.Location = new System.Drawing.Point(0, 32);
            this.TVWCMonth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWCMonth.Name = "TVWCMonth";
            this.TVWCMonth.Size = new System.Drawing.Size(233, 573);
            this.TVWCMonth.TabIndex = 265;
            this.TVWCMonth.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWCMonth.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWCMonth_AfterSelect);
            this.TVWCMonth.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVWCMonth_NodeMouseDoubleClick);
            // 
            // label13
            // 
            this.label13.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label13.Dock = System.Windows.Forms.DockStyle.Top;
            this.label13.Location = new System.Drawing.Point(0, 0);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Padding = new System.Windows.Forms.Padding(6);
            this.label13.Size = new System.Drawing.Size(233, 32);
            this.label13.TabIndex = 277;
            this.label13.Text = "Months (Till End)";
            // 
            // splitContainer6
            // 
            this.splitContainer6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer6.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer6.IsSplitterFixed = true;
            this.splitContainer6.Location = new System.Drawing.Point(0, 0);
            this.splitContainer6.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            this.splitContainer6.Panel1.Controls.Add(this.TVWCItem);
            this.splitContainer6.Panel1.Controls.Add(this.lblWcItems);
            // 
            // splitContainer6.Panel2
            // 
            this.splitContainer6.Panel2.Controls.Add(this.SPSCWC);
            this.splitContainer6.Size = new System.Drawing.Size(1108, 605);
            this.splitContainer6.SplitterDistance = 350;
            this.splitContainer6.SplitterWidth = 5;
            this.splitContainer6.TabIndex = 276;
            // 
            // TVWCItem
            // 
            this.TVWCItem.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWCItem.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWCItem.HideSelection = false;
            this.TVWCItem.Location = new System.Drawing.Point(0, 32);
            this.TVWCItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWCItem.Name = "TVWCItem";
            this.TVWCItem.Size = new System.Drawing.Size(348, 571);
            this.TVWCItem.TabIndex = 266;
            this.TVWCItem.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWCItem.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWCItem_AfterSelect);
            // 
            // lblWcItems
            // 
            this.lblWcItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblWcItems.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblWcItems.Location = new System.Drawing.Point(0, 0);
            this.lblWcItems.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblWcItems.Name = "lblWcItems";
            this.lblWcItems.Padding = new System.Windows.Forms.Padding(6);
            this.lblWcItems.Size = new System.Drawing.Size(348, 32);
            this.lblWcItems.TabIndex = 277;
            this.lblWcItems.Text = "WorkFront-Items";
            // 
            // SPSCWC
            // 
            this.SPSCWC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCWC.Location = new System.Drawing.Point(0, 0);
            this.SPSCWC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SPSCWC.Name = "SPSCWC";
            this.SPSCWC.Size = new System.Drawing.Size(751, 603);
            this.SPSCWC.TabIndex = 0;
            this.SPSCWC.Text = "spreadsheetControl1";
            this.SPSCWC.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCWC_PopupMenuShowing);
            this.SPSCWC.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SPSCWC_MouseClick);
            // 
            // tabReConciliation
            // 
            this.tabReConciliation.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabReConciliation.Controls.Add(this.splitContainer16);
            this.tabReConciliation.Location = new System.Drawing.Point(4, 24);
            this.tabReConciliation.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabReConciliation.Name = "tabReConciliation";
            this.tabReConciliation.Padding = new System.Windows.Forms.Padding(6);
            this.tabReConciliation.Size = new System.Drawing.Size(1362, 696);
            this.tabReConciliation.TabIndex = 5;
            this.tabReConciliation.Text = "ReConciliation";
            this.tabReConciliation.UseVisualStyleBackColor = true;
            // 
            // splitContainer16
            // 
            this.splitContainer16.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer16.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer16.Location = new System.Drawing.Point(6, 6);
            this.splitContainer16.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer16.Name = "splitContainer16";
            this.splitContainer16.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer16.Panel1
            // 
            this.splitContainer16.Panel1.Controls.Add(this.btnReConSIAllWF);
            this.splitContainer16.Panel1.Controls.Add(this.btnReConStripChartSISWF);
            // 
            // splitContainer16.Panel2
            // 
            this.splitContainer16.Panel2.Controls.Add(this.splitContainer17);
            this.splitContainer16.Size = new System.Drawing.Size(1348, 682);
            this.splitContainer16.SplitterDistance = 66;
            this.splitContainer16.SplitterWidth = 5;
            this.splitContainer16.TabIndex = 278;
            // 
            // btnReConSIAllWF
            // 
            this.btnReConSIAllWF.Location = new System.Drawing.Point(413, 27);
            this.btnReConSIAllWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReConSIAllWF.Name = "btnReConSIAllWF";
            this.btnReConSIAllWF.Size = new System.Drawing.Size(173, 29);
            this.btnReConSIAllWF.TabIndex = 273;
            this.btnReConSIAllWF.Text = "ReCon";
            this.btnReConSIAllWF.UseVisualStyleBackColor = true;
            this.btnReConSIAllWF.Click += new System.EventHandler(this.btnReConSIAllWF_Click);
            // 
            // btnReConStripChartSISWF
            // 
            this.btnReConStripChartSISWF.Location = new System.Drawing.Point(593, 27);
            this.btnReConStripChartSISWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnReConStripChartSISWF.Name = "btnReConStripChartSISWF";
            this.btnReConStripChartSISWF.Size = new System.Drawing.Size(173, 29);
            this.btnReConStripChartSISWF.TabIndex = 218;
            this.btnReConStripChartSISWF.Text = "StripChart";
            this.btnReConStripChartSISWF.UseVisualStyleBackColor = true;
            this.btnReConStripChartSISWF.Click += new System.EventHandler(this.btnReConStripChartSISWF_Click);
            // 
            // splitContainer17
            // 
            this.splitContainer17.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer17.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer17.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer17.IsSplitterFixed = true;
            this.splitContainer17.Location = new System.Drawing.Point(0, 0);
            this.splitContainer17.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer17.Name = "splitContainer17";
            // 
            // splitContainer17.Panel1
            // 
            this.splitContainer17.Panel1.Controls.Add(this.TVReConMonths);
            this.splitContainer17.Panel1.Controls.Add(this.label33);
            // 
            // splitContainer17.Panel2
            // 
            this.splitContainer17.Panel2.Controls.Add(this.splitContainer18);
            this.splitContainer17.Size = new System.Drawing.Size(1348, 611);
            this.splitContainer17.SplitterDistance = 233;
            this.splitContainer17.SplitterWidth = 5;
            this.splitContainer17.TabIndex = 0;
            // 
            // TVReConMonths
            // 
            this.TVReConMonths.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVReConMonths.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVReConMonths.HideSelection = false;
            this.TVReConMonths.Location = new System.Drawing.Point(0, 32);
            this.TVReConMonths.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVReConMonths.Name = "TVReConMonths";
            this.TVReConMonths.Size = new System.Drawing.Size(231, 577);
            this.TVReConMonths.TabIndex = 266;
            this.TVReConMonths.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVReConMonths.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVReConMonths_AfterSelect);
            // 
            // label33
            // 
            this.label33.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label33.Dock = System.Windows.Forms.DockStyle.Top;
            this.label33.Location = new System.Drawing.Point(0, 0);
            this.label33.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label33.Name = "label33";
            this.label33.Padding = new System.Windows.Forms.Padding(6);
            this.label33.Size = new System.Drawing.Size(231, 32);
            this.label33.TabIndex = 277;
            this.label33.Text = "Months (Work-Complete)";
            // 
            // splitContainer18
            // 
            this.splitContainer18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer18.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer18.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer18.IsSplitterFixed = true;
            this.splitContainer18.Location = new System.Drawing.Point(0, 0);
            this.splitContainer18.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer18.Name = "splitContainer18";
            // 
            // splitContainer18.Panel1
            // 
            this.splitContainer18.Panel1.Controls.Add(this.TVReConItems);
            this.splitContainer18.Panel1.Controls.Add(this.label34);
            // 
            // splitContainer18.Panel2
            // 
            this.splitContainer18.Panel2.Controls.Add(this.SPSCReCon);
            this.splitContainer18.Size = new System.Drawing.Size(1110, 611);
            this.splitContainer18.SplitterDistance = 350;
            this.splitContainer18.SplitterWidth = 5;
            this.splitContainer18.TabIndex = 0;
            // 
            // TVReConItems
            // 
            this.TVReConItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVReConItems.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVReConItems.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVReConItems.FullRowSelect = true;
            this.TVReConItems.HideSelection = false;
            this.TVReConItems.Location = new System.Drawing.Point(0, 32);
            this.TVReConItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVReConItems.Name = "TVReConItems";
            this.TVReConItems.Size = new System.Drawing.Size(348, 577);
            this.TVReConItems.TabIndex = 220;
            this.TVReConItems.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVReConItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVItems_AfterSelect);
            // 
            // label34
            // 
            this.label34.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label34.Dock = System.Windows.Forms.DockStyle.Top;
            this.label34.Location = new System.Drawing.Point(0, 0);
            this.label34.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label34.Name = "label34";
            this.label34.Padding = new System.Windows.Forms.Padding(6);
            this.label34.Size = new System.Drawing.Size(348, 32);
            this.label34.TabIndex = 278;
            this.label34.Text = "WF-Items (DPR)";
            // 
            // SPSCReCon
            // 
            this.SPSCReCon.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCReCon.Location = new System.Drawing.Point(0, 0);
            this.SPSCReCon.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SPSCReCon.Name = "SPSCReCon";
            this.SPSCReCon.Size = new System.Drawing.Size(753, 609);
            this.SPSCReCon.TabIndex = 277;
            this.SPSCReCon.Text = "spreadsheetControl1";
            this.SPSCReCon.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCReCon_PopupMenuShowing);
            // 
            // tabIVDPR
            // 
            this.tabIVDPR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabIVDPR.Controls.Add(this.splitContainer3);
            this.tabIVDPR.Location = new System.Drawing.Point(4, 24);
            this.tabIVDPR.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabIVDPR.Name = "tabIVDPR";
            this.tabIVDPR.Padding = new System.Windows.Forms.Padding(6);
            this.tabIVDPR.Size = new System.Drawing.Size(1362, 696);
            this.tabIVDPR.TabIndex = 9;
            this.tabIVDPR.Text = "InValid DPR";
            this.tabIVDPR.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.Location = new System.Drawing.Point(6, 6);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.btnInValidWFItem);
            this.splitContainer3.Panel1.Controls.Add(this.btnInValDel);
            this.splitContainer3.Panel1.Controls.Add(this.btnShowInValid);
            this.splitContainer3.Panel1.Controls.Add(this.label18);
            this.splitContainer3.Panel1.Controls.Add(this.lblInValidDPR);
            this.splitContainer3.Panel1.Controls.Add(this.lblInValidMonth);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.SpShIV);
            this.splitContainer3.Size = new System.Drawing.Size(1348, 682);
            this.splitContainer3.SplitterDistance = 74;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 274;
            // 
            // btnInValidWFItem
            // 
            this.btnInValidWFItem.Location = new System.Drawing.Point(822, 30);
            this.btnInValidWFItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnInValidWFItem.Name = "btnInValidWFItem";
            this.btnInValidWFItem.Size = new System.Drawing.Size(174, 29);
            this.btnInValidWFItem.TabIndex = 284;
            this.btnInValidWFItem.Text = "InValid WF - Item";
            this.btnInValidWFItem.UseVisualStyleBackColor = true;
            this.btnInValidWFItem.Click += new System.EventHandler(this.btnInValidWFItem_Click);
            // 
            // btnInValDel
            // 
            this.btnInValDel.Location = new System.Drawing.Point(1003, 30);
            this.btnInValDel.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnInValDel.Name = "btnInValDel";
            this.btnInValDel.Size = new System.Drawing.Size(174, 29);
            this.btnInValDel.TabIndex = 283;
            this.btnInValDel.Text = "Delete InValid";
            this.btnInValDel.UseVisualStyleBackColor = true;
            this.btnInValDel.Click += new System.EventHandler(this.btnInValDel_Click);
            // 
            // btnShowInValid
            // 
            this.btnShowInValid.Location = new System.Drawing.Point(642, 30);
            this.btnShowInValid.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnShowInValid.Name = "btnShowInValid";
            this.btnShowInValid.Size = new System.Drawing.Size(174, 29);
            this.btnShowInValid.TabIndex = 278;
            this.btnShowInValid.Text = "Validate";
            this.btnShowInValid.UseVisualStyleBackColor = true;
            this.btnShowInValid.Click += new System.EventHandler(this.btnShowInValid_Click);
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label18.Location = new System.Drawing.Point(150, 9);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(93, 16);
            this.label18.TabIndex = 282;
            this.label18.Text = "Achived Phase";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lblInValidDPR
            // 
            this.lblInValidDPR.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblInValidDPR.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInValidDPR.Location = new System.Drawing.Point(147, 30);
            this.lblInValidDPR.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInValidDPR.Name = "lblInValidDPR";
            this.lblInValidDPR.Size = new System.Drawing.Size(240, 29);
            this.lblInValidDPR.TabIndex = 281;
            this.lblInValidDPR.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblInValidDPR.Click += new System.EventHandler(this.lblInValidDPR_Click);
            // 
            // lblInValidMonth
            // 
            this.lblInValidMonth.AutoSize = true;
            this.lblInValidMonth.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblInValidMonth.Location = new System.Drawing.Point(26, 30);
            this.lblInValidMonth.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblInValidMonth.Name = "lblInValidMonth";
            this.lblInValidMonth.Size = new System.Drawing.Size(43, 16);
            this.lblInValidMonth.TabIndex = 272;
            this.lblInValidMonth.Text = "Month";
            this.lblInValidMonth.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpShIV
            // 
            this.SpShIV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShIV.Location = new System.Drawing.Point(0, 0);
            this.SpShIV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShIV.Name = "SpShIV";
            this.SpShIV.Size = new System.Drawing.Size(1346, 601);
            this.SpShIV.TabIndex = 273;
            this.SpShIV.Text = "spreadsheetControl1";
            this.SpShIV.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SSCInValidItemWF_PopupMenuShowing);
            // 
            // tabUserData
            // 
            this.tabUserData.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabUserData.Controls.Add(this.splitContainer21);
            this.tabUserData.Location = new System.Drawing.Point(4, 24);
            this.tabUserData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabUserData.Name = "tabUserData";
            this.tabUserData.Padding = new System.Windows.Forms.Padding(6);
            this.tabUserData.Size = new System.Drawing.Size(1362, 696);
            this.tabUserData.TabIndex = 15;
            this.tabUserData.Text = "User Data";
            this.tabUserData.UseVisualStyleBackColor = true;
            // 
            // splitContainer21
            // 
            this.splitContainer21.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer21.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer21.Location = new System.Drawing.Point(6, 6);
            this.splitContainer21.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer21.Name = "splitContainer21";
            this.splitContainer21.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer21.Panel1
            // 
            this.splitContainer21.Panel1.Controls.Add(this.splitContainer23);
            // 
            // splitContainer21.Panel2
            // 
            this.splitContainer21.Panel2.Controls.Add(this.splitContainer22);
            this.splitContainer21.Size = new System.Drawing.Size(1348, 682);
            this.splitContainer21.SplitterDistance = 65;
            this.splitContainer21.SplitterWidth = 5;
            this.splitContainer21.TabIndex = 2;
            // 
            // splitContainer23
            // 
            this.splitContainer23.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer23.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer23.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer23.IsSplitterFixed = true;
            this.splitContainer23.Location = new System.Drawing.Point(0, 0);
            this.splitContainer23.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer23.Name = "splitContainer23";
            // 
            // splitContainer23.Panel1
            // 
            this.splitContainer23.Panel1.Controls.Add(this.btnUserDataDatePre);
            this.splitContainer23.Panel1.Controls.Add(this.txtUserDataDate);
            this.splitContainer23.Panel1.Controls.Add(this.btnRepUserDateNext);
            // 
            // splitContainer23.Panel2
            // 
            this.splitContainer23.Panel2.Controls.Add(this.splitContainer24);
            this.splitContainer23.Size = new System.Drawing.Size(1348, 65);
            this.splitContainer23.SplitterDistance = 350;
            this.splitContainer23.SplitterWidth = 5;
            this.splitContainer23.TabIndex = 232;
            // 
            // btnUserDataDatePre
            // 
            this.btnUserDataDatePre.Location = new System.Drawing.Point(40, 17);
            this.btnUserDataDatePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserDataDatePre.Name = "btnUserDataDatePre";
            this.btnUserDataDatePre.Size = new System.Drawing.Size(43, 28);
            this.btnUserDataDatePre.TabIndex = 209;
            this.btnUserDataDatePre.Text = "<";
            this.btnUserDataDatePre.UseVisualStyleBackColor = true;
            this.btnUserDataDatePre.Click += new System.EventHandler(this.btnUserDataDatePre_Click);
            // 
            // txtUserDataDate
            // 
            this.txtUserDataDate.Location = new System.Drawing.Point(90, 21);
            this.txtUserDataDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtUserDataDate.Name = "txtUserDataDate";
            this.txtUserDataDate.Size = new System.Drawing.Size(107, 23);
            this.txtUserDataDate.TabIndex = 215;
            this.txtUserDataDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtUserDataDate.TextChanged += new System.EventHandler(this.txtUserDataDate_TextChanged);
            this.txtUserDataDate.DoubleClick += new System.EventHandler(this.txtUserDataDate_DoubleClick);
            // 
            // btnRepUserDateNext
            // 
            this.btnRepUserDateNext.Location = new System.Drawing.Point(204, 18);
            this.btnRepUserDateNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRepUserDateNext.Name = "btnRepUserDateNext";
            this.btnRepUserDateNext.Size = new System.Drawing.Size(43, 28);
            this.btnRepUserDateNext.TabIndex = 211;
            this.btnRepUserDateNext.Text = ">";
            this.btnRepUserDateNext.UseVisualStyleBackColor = true;
            this.btnRepUserDateNext.Click += new System.EventHandler(this.btnUserDataDateNext_Click);
            // 
            // splitContainer24
            // 
            this.splitContainer24.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer24.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer24.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer24.IsSplitterFixed = true;
            this.splitContainer24.Location = new System.Drawing.Point(0, 0);
            this.splitContainer24.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer24.Name = "splitContainer24";
            // 
            // splitContainer24.Panel1
            // 
            this.splitContainer24.Panel1.Controls.Add(this.rbtnUserDataDay);
            this.splitContainer24.Panel1.Controls.Add(this.rbtnUserDataAll);
            this.splitContainer24.Panel1.Controls.Add(this.rbtnUserDataMonth);
            // 
            // splitContainer24.Panel2
            // 
            this.splitContainer24.Panel2.Controls.Add(this.btnUserDataShow);
            this.splitContainer24.Size = new System.Drawing.Size(993, 65);
            this.splitContainer24.SplitterDistance = 373;
            this.splitContainer24.SplitterWidth = 5;
            this.splitContainer24.TabIndex = 232;
            // 
            // rbtnUserDataDay
            // 
            this.rbtnUserDataDay.AutoSize = true;
            this.rbtnUserDataDay.Checked = true;
            this.rbtnUserDataDay.Location = new System.Drawing.Point(24, 23);
            this.rbtnUserDataDay.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnUserDataDay.Name = "rbtnUserDataDay";
            this.rbtnUserDataDay.Size = new System.Drawing.Size(45, 19);
            this.rbtnUserDataDay.TabIndex = 229;
            this.rbtnUserDataDay.TabStop = true;
            this.rbtnUserDataDay.Text = "Day";
            this.rbtnUserDataDay.UseVisualStyleBackColor = true;
            this.rbtnUserDataDay.Click += new System.EventHandler(this.rbtnUserDataDay_Click);
            // 
            // rbtnUserDataAll
            // 
            this.rbtnUserDataAll.AutoSize = true;
            this.rbtnUserDataAll.Location = new System.Drawing.Point(183, 23);
            this.rbtnUserDataAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnUserDataAll.Name = "rbtnUserDataAll";
            this.rbtnUserDataAll.Size = new System.Drawing.Size(39, 19);
            this.rbtnUserDataAll.TabIndex = 231;
            this.rbtnUserDataAll.Text = "All";
            this.rbtnUserDataAll.UseVisualStyleBackColor = true;
            this.rbtnUserDataAll.Click += new System.EventHandler(this.rbtnUserDataAll_Click);
            // 
            // rbtnUserDataMonth
            // 
            this.rbtnUserDataMonth.AutoSize = true;
            this.rbtnUserDataMonth.Location = new System.Drawing.Point(98, 23);
            this.rbtnUserDataMonth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnUserDataMonth.Name = "rbtnUserDataMonth";
            this.rbtnUserDataMonth.Size = new System.Drawing.Size(61, 19);
            this.rbtnUserDataMonth.TabIndex = 230;
            this.rbtnUserDataMonth.Text = "Month";
            this.rbtnUserDataMonth.UseVisualStyleBackColor = true;
            this.rbtnUserDataMonth.Click += new System.EventHandler(this.rbtnUserDataMonth_Click);
            // 
            // btnUserDataShow
            // 
            this.btnUserDataShow.Location = new System.Drawing.Point(43, 18);
            this.btnUserDataShow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnUserDataShow.Name = "btnUserDataShow";
            this.btnUserDataShow.Size = new System.Drawing.Size(117, 29);
            this.btnUserDataShow.TabIndex = 214;
            this.btnUserDataShow.Text = "Show";
            this.btnUserDataShow.UseVisualStyleBackColor = true;
            this.btnUserDataShow.Click += new System.EventHandler(this.btnUserDataShow_Click);
            // 
            // splitContainer22
            // 
            this.splitContainer22.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer22.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer22.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer22.IsSplitterFixed = true;
            this.splitContainer22.Location = new System.Drawing.Point(0, 0);
            this.splitContainer22.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer22.Name = "splitContainer22";
            // 
            // splitContainer22.Panel1
            // 
            this.splitContainer22.Panel1.Controls.Add(this.xUserDataCalender);
            this.splitContainer22.Panel1.Controls.Add(this.TVUserData);
            this.splitContainer22.Panel1.Controls.Add(this.label4);
            // 
            // splitContainer22.Panel2
            // 
            this.splitContainer22.Panel2.Controls.Add(this.SpShUserData);
            this.splitContainer22.Size = new System.Drawing.Size(1348, 612);
            this.splitContainer22.SplitterDistance = 350;
            this.splitContainer22.SplitterWidth = 5;
            this.splitContainer22.TabIndex = 214;
            // 
            // xUserDataCalender
            // 
            this.xUserDataCalender.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xUserDataCalender.Location = new System.Drawing.Point(24, 43);
            this.xUserDataCalender.Margin = new System.Windows.Forms.Padding(10);
            this.xUserDataCalender.Name = "xUserDataCalender";
            this.xUserDataCalender.TabIndex = 213;
            this.xUserDataCalender.Visible = false;
            this.xUserDataCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xUserDataCalender_DateSelected);
            // 
            // TVUserData
            // 
            this.TVUserData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVUserData.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVUserData.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVUserData.FullRowSelect = true;
            this.TVUserData.HideSelection = false;
            this.TVUserData.Location = new System.Drawing.Point(0, 32);
            this.TVUserData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVUserData.Name = "TVUserData";
            this.TVUserData.Size = new System.Drawing.Size(348, 578);
            this.TVUserData.TabIndex = 278;
            this.TVUserData.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVUserData.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVUserData_AfterSelect);
            // 
            // label4
            // 
            this.label4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label4.Dock = System.Windows.Forms.DockStyle.Top;
            this.label4.Location = new System.Drawing.Point(0, 0);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Padding = new System.Windows.Forms.Padding(6);
            this.label4.Size = new System.Drawing.Size(348, 32);
            this.label4.TabIndex = 279;
            this.label4.Text = "User Names";
            // 
            // SpShUserData
            // 
            this.SpShUserData.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShUserData.Location = new System.Drawing.Point(0, 0);
            this.SpShUserData.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShUserData.Name = "SpShUserData";
            this.SpShUserData.Size = new System.Drawing.Size(991, 610);
            this.SpShUserData.TabIndex = 206;
            this.SpShUserData.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShUserData_PopupMenuShowing);
            // 
            // tabImages
            // 
            this.tabImages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabImages.Controls.Add(this.splitContainer2);
            this.tabImages.Location = new System.Drawing.Point(4, 24);
            this.tabImages.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabImages.Name = "tabImages";
            this.tabImages.Padding = new System.Windows.Forms.Padding(6);
            this.tabImages.Size = new System.Drawing.Size(1362, 696);
            this.tabImages.TabIndex = 16;
            this.tabImages.Text = "Images";
            this.tabImages.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.Location = new System.Drawing.Point(6, 6);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.splitContainer4);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.splitContainer25);
            this.splitContainer2.Size = new System.Drawing.Size(1348, 682);
            this.splitContainer2.SplitterDistance = 62;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 3;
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
            // 
            // splitContainer4.Panel1
            // 
            this.splitContainer4.Panel1.Controls.Add(this.btnImagesDatePre);
            this.splitContainer4.Panel1.Controls.Add(this.txtImagesDate);
            this.splitContainer4.Panel1.Controls.Add(this.btnImagesDateNext);
            // 
            // splitContainer4.Panel2
            // 
            this.splitContainer4.Panel2.Controls.Add(this.splitContainer15);
            this.splitContainer4.Size = new System.Drawing.Size(1348, 62);
            this.splitContainer4.SplitterDistance = 350;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 232;
            // 
            // btnImagesDatePre
            // 
            this.btnImagesDatePre.Location = new System.Drawing.Point(40, 17);
            this.btnImagesDatePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnImagesDatePre.Name = "btnImagesDatePre";
            this.btnImagesDatePre.Size = new System.Drawing.Size(43, 28);
            this.btnImagesDatePre.TabIndex = 209;
            this.btnImagesDatePre.Text = "<";
            this.btnImagesDatePre.UseVisualStyleBackColor = true;
            this.btnImagesDatePre.Click += new System.EventHandler(this.btnImagesDatePre_Click);
            // 
            // txtImagesDate
            // 
            this.txtImagesDate.Location = new System.Drawing.Point(90, 21);
            this.txtImagesDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtImagesDate.Name = "txtImagesDate";
            this.txtImagesDate.Size = new System.Drawing.Size(107, 23);
            this.txtImagesDate.TabIndex = 215;
            this.txtImagesDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtImagesDate.DoubleClick += new System.EventHandler(this.txtImagesDate_DoubleClick);
            // 
            // btnImagesDateNext
            // 
            this.btnImagesDateNext.Location = new System.Drawing.Point(204, 18);
            this.btnImagesDateNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnImagesDateNext.Name = "btnImagesDateNext";
            this.btnImagesDateNext.Size = new System.Drawing.Size(43, 28);
            this.btnImagesDateNext.TabIndex = 211;
            this.btnImagesDateNext.Text = ">";
            this.btnImagesDateNext.UseVisualStyleBackColor = true;
            this.btnImagesDateNext.Click += new System.EventHandler(this.btnImagesDateNext_Click);
            // 
            // splitContainer15
            // 
            this.splitContainer15.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer15.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer15.IsSplitterFixed = true;
            this.splitContainer15.Location = new System.Drawing.Point(0, 0);
            this.splitContainer15.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer15.Name = "splitContainer15";
            // 
            // splitContainer15.Panel1
            // 
            this.splitContainer15.Panel1.Controls.Add(this.rbtnImagesDay);
            this.splitContainer15.Panel1.Controls.Add(this.rbtnImagesAll);
            this.splitContainer15.Panel1.Controls.Add(this.rbtnImagesMonth);
            // 
            // splitContainer15.Panel2
            // 
            this.splitContainer15.Panel2.Controls.Add(this.btnImagesOpen);
            this.splitContainer15.Panel2.Controls.Add(this.chkImagesSaveToLocal);
            this.splitContainer15.Panel2.Controls.Add(this.btnImagesShow);
            this.splitContainer15.Panel2.Paint += new System.Windows.Forms.PaintEventHandler(this.splitContainer15_Panel2_Paint);
            this.splitContainer15.Size = new System.Drawing.Size(1122, 66);
            this.splitContainer15.SplitterDistance = 373;
            this.splitContainer15.SplitterWidth = 5;
            this.splitContainer15.TabIndex = 232;
            // 
            // rbtnImagesDay
            // 
            this.rbtnImagesDay.AutoSize = true;
            this.rbtnImagesDay.Checked = true;
            this.rbtnImagesDay.Location = new System.Drawing.Point(24, 23);
            this.rbtnImagesDay.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnImagesDay.Name = "rbtnImagesDay";
            this.rbtnImagesDay.Size = new System.Drawing.Size(45, 19);
            this.rbtnImagesDay.TabIndex = 229;
            this.rbtnImagesDay.TabStop = true;
            this.rbtnImagesDay.Text = "Day";
            this.rbtnImagesDay.UseVisualStyleBackColor = true;
            // 
            // rbtnImagesAll
            // 
            this.rbtnImagesAll.AutoSize = true;
            this.rbtnImagesAll.Location = new System.Drawing.Point(183, 23);
            this.rbtnImagesAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnImagesAll.Name = "rbtnImagesAll";
            this.rbtnImagesAll.Size = new System.Drawing.Size(39, 19);
            this.rbtnImagesAll.TabIndex = 231;
            this.rbtnImagesAll.Text = "All";
            this.rbtnImagesAll.UseVisualStyleBackColor = true;
            // 
            // rbtnImagesMonth
            // 
            this.rbtnImagesMonth.AutoSize = true;
            this.rbtnImagesMonth.Location = new System.Drawing.Point(98, 23);
            this.rbtnImagesMonth.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnImagesMonth.Name = "rbtnImagesMonth";
            this.rbtnImagesMonth.Size = new System.Drawing.Size(61, 19);
            this.rbtnImagesMonth.TabIndex = 230;
            this.rbtnImagesMonth.Text = "Month";
            this.rbtnImagesMonth.UseVisualStyleBackColor = true;
            // 
            // btnImagesOpen
            // 
            this.btnImagesOpen.Location = new System.Drawing.Point(355, 17);
            this.btnImagesOpen.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnImagesOpen.Name = "btnImagesOpen";
            this.btnImagesOpen.Size = new System.Drawing.Size(117, 29);
            this.btnImagesOpen.TabIndex = 255;
            this.btnImagesOpen.Text = "Open Local";
            this.btnImagesOpen.UseVisualStyleBackColor = true;
            this.btnImagesOpen.Click += new System.EventHandler(this.btnImagesOpen_Click);
            // 
            // chkImagesSaveToLocal
            // 
            this.chkImagesSaveToLocal.AutoSize = true;
            this.chkImagesSaveToLocal.Location = new System.Drawing.Point(175, 22);
            this.chkImagesSaveToLocal.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkImagesSaveToLocal.Name = "chkImagesSaveToLocal";
            this.chkImagesSaveToLocal.Size = new System.Drawing.Size(132, 19);
            this.chkImagesSaveToLocal.TabIndex = 217;
            this.chkImagesSaveToLocal.Text = "Save To Local Folder";
            this.chkImagesSaveToLocal.UseVisualStyleBackColor = true;
            this.chkImagesSaveToLocal.CheckedChanged += new System.EventHandler(this.chkImagesSaveToLocal_CheckedChanged);
            // 
            // btnImagesShow
            // 
            this.btnImagesShow.Location = new System.Drawing.Point(43, 18);
            this.btnImagesShow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnImagesShow.Name = "btnImagesShow";
            this.btnImagesShow.Size = new System.Drawing.Size(117, 29);
            this.btnImagesShow.TabIndex = 214;
            this.btnImagesShow.Text = "Show";
            this.btnImagesShow.UseVisualStyleBackColor = true;
            this.btnImagesShow.Click += new System.EventHandler(this.btnImagesShow_Click);
            // 
            // splitContainer25
            // 
            this.splitContainer25.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer25.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer25.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer25.IsSplitterFixed = true;
            this.splitContainer25.Location = new System.Drawing.Point(0, 0);
            this.splitContainer25.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer25.Name = "splitContainer25";
            // 
            // splitContainer25.Panel1
            // 
            this.splitContainer25.Panel1.Controls.Add(this.xCalImages);
            this.splitContainer25.Panel1.Controls.Add(this.TVImagesSelection);
            this.splitContainer25.Panel1.Controls.Add(this.label2);
            // 
            // splitContainer25.Panel2
            // 
            this.splitContainer25.Panel2.Controls.Add(this.splitContainer26);
            this.splitContainer25.Size = new System.Drawing.Size(1348, 615);
            this.splitContainer25.SplitterDistance = 350;
            this.splitContainer25.SplitterWidth = 5;
            this.splitContainer25.TabIndex = 214;
            // 
            // xCalImages
            // 
            this.xCalImages.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xCalImages.Location = new System.Drawing.Point(40, 72);
            this.xCalImages.Margin = new System.Windows.Forms.Padding(10);
            this.xCalImages.Name = "xCalImages";
            this.xCalImages.TabIndex = 213;
            this.xCalImages.Visible = false;
            this.xCalImages.DateChanged += new System.Windows.Forms.DateRangeEventHandler(this.xCalImages_DateChanged);
            this.xCalImages.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalImages_DateSelected);
            // 
            // TVImagesSelection
            // 
            this.TVImagesSelection.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVImagesSelection.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVImagesSelection.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.TVImagesSelection.FullRowSelect = true;
            this.TVImagesSelection.HideSelection = false;
            this.TVImagesSelection.Location = new System.Drawing.Point(0, 32);
            this.TVImagesSelection.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVImagesSelection.Name = "TVImagesSelection";
            this.TVImagesSelection.Size = new System.Drawing.Size(348, 581);
            this.TVImagesSelection.TabIndex = 278;
            this.TVImagesSelection.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVImagesSelection.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVImagesSelection_AfterSelect);
            // 
            // label2
            // 
            this.label2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label2.Dock = System.Windows.Forms.DockStyle.Top;
            this.label2.Location = new System.Drawing.Point(0, 0);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Padding = new System.Windows.Forms.Padding(6);
            this.label2.Size = new System.Drawing.Size(348, 32);
            this.label2.TabIndex = 279;
            this.label2.Text = "Item / Workfront";
            // 
            // splitContainer26
            // 
            this.splitContainer26.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer26.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer26.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer26.IsSplitterFixed = true;
            this.splitContainer26.Location = new System.Drawing.Point(0, 0);
            this.splitContainer26.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer26.Name = "splitContainer26";
            this.splitContainer26.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer26.Panel1
            // 
            this.splitContainer26.Panel1.Controls.Add(this.SpShImages);
            // 
            // splitContainer26.Panel2
            // 
            this.splitContainer26.Panel2.Controls.Add(this.PB);
            this.splitContainer26.Size = new System.Drawing.Size(993, 615);
            this.splitContainer26.SplitterDistance = 173;
            this.splitContainer26.SplitterWidth = 5;
            this.splitContainer26.TabIndex = 233;
            // 
            // SpShImages
            // 
            this.SpShImages.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShImages.Location = new System.Drawing.Point(0, 0);
            this.SpShImages.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShImages.Name = "SpShImages";
            this.SpShImages.Size = new System.Drawing.Size(991, 171);
            this.SpShImages.TabIndex = 206;
            this.SpShImages.Click += new System.EventHandler(this.SpShImages_Click);
            // 
            // PB
            // 
            this.PB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.PB.Location = new System.Drawing.Point(0, 0);
            this.PB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.PB.Name = "PB";
            this.PB.Size = new System.Drawing.Size(991, 435);
            this.PB.SizeMode = System.Windows.Forms.PictureBoxSizeMode.AutoSize;
            this.PB.TabIndex = 0;
            this.PB.TabStop = false;
            this.PB.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.PB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PB_MouseDown);
            this.PB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PB_MouseMove);
            this.PB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PB_MouseUp);
            // 
            // tabApp12
            // 
            this.tabApp12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabApp12.Controls.Add(this.splitContainer20);
            this.tabApp12.Location = new System.Drawing.Point(4, 24);
            this.tabApp12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabApp12.Name = "tabApp12";
            this.tabApp12.Padding = new System.Windows.Forms.Padding(6);
            this.tabApp12.Size = new System.Drawing.Size(1362, 696);
            this.tabApp12.TabIndex = 19;
            this.tabApp12.Text = "Approvals-1-2";
            this.tabApp12.UseVisualStyleBackColor = true;
            // 
            // splitContainer20
            // 
            this.splitContainer20.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer20.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer20.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer20.IsSplitterFixed = true;
            this.splitContainer20.Location = new System.Drawing.Point(6, 6);
            this.splitContainer20.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer20.Name = "splitContainer20";
            this.splitContainer20.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer20.Panel1
            // 
            this.splitContainer20.Panel1.Controls.Add(this.label6);
            this.splitContainer20.Panel1.Controls.Add(this.txtAppRemark);
            this.splitContainer20.Panel1.Controls.Add(this.btnApp12Exit);
            this.splitContainer20.Panel1.Controls.Add(this.label5);
            this.splitContainer20.Panel1.Controls.Add(this.txtAppSplit);
            this.splitContainer20.Panel1.Controls.Add(this.btnAppSplit);
            this.splitContainer20.Panel1.Controls.Add(this.btnAppOnHold2);
            this.splitContainer20.Panel1.Controls.Add(this.btnAppRejected2);
            this.splitContainer20.Panel1.Controls.Add(this.btnAppApproval2);
            this.splitContainer20.Panel1.Controls.Add(this.btnAppOnHold1);
            this.splitContainer20.Panel1.Controls.Add(this.btnAppRejected1);
            this.splitContainer20.Panel1.Controls.Add(this.btnAppApproval1);
            this.splitContainer20.Panel1.Controls.Add(this.txtApp12Date);
            this.splitContainer20.Panel1.Controls.Add(this.btnApp12DateNext);
            this.splitContainer20.Panel1.Controls.Add(this.btnApp12DatePre);
            // 
            // splitContainer20.Panel2
            // 
            this.splitContainer20.Panel2.Controls.Add(this.xCalApp12Date);
            this.splitContainer20.Panel2.Controls.Add(this.SpShApp12);
            this.splitContainer20.Size = new System.Drawing.Size(1348, 682);
            this.splitContainer20.SplitterDistance = 66;
            this.splitContainer20.SplitterWidth = 5;
            this.splitContainer20.TabIndex = 2;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(1096, 3);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(52, 16);
            this.label6.TabIndex = 228;
            this.label6.Text = "Remark";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAppRemark
            // 
            this.txtAppRemark.Location = new System.Drawing.Point(1093, 24);
            this.txtAppRemark.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAppRemark.Name = "txtAppRemark";
            this.txtAppRemark.Size = new System.Drawing.Size(249, 23);
            this.txtAppRemark.TabIndex = 227;
            this.txtAppRemark.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnApp12Exit
            // 
            this.btnApp12Exit.Location = new System.Drawing.Point(1432, 20);
            this.btnApp12Exit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp12Exit.Name = "btnApp12Exit";
            this.btnApp12Exit.Size = new System.Drawing.Size(37, 29);
            this.btnApp12Exit.TabIndex = 226;
            this.btnApp12Exit.Text = "X";
            this.btnApp12Exit.UseVisualStyleBackColor = true;
            this.btnApp12Exit.Click += new System.EventHandler(this.btnApp12Exit_Click);
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(333, 6);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(62, 16);
            this.label5.TabIndex = 225;
            this.label5.Text = "Split Loc.";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtAppSplit
            // 
            this.txtAppSplit.Location = new System.Drawing.Point(330, 26);
            this.txtAppSplit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAppSplit.Name = "txtAppSplit";
            this.txtAppSplit.Size = new System.Drawing.Size(107, 23);
            this.txtAppSplit.TabIndex = 224;
            this.txtAppSplit.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // btnAppSplit
            // 
            this.btnAppSplit.Location = new System.Drawing.Point(222, 21);
            this.btnAppSplit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAppSplit.Name = "btnAppSplit";
            this.btnAppSplit.Size = new System.Drawing.Size(100, 29);
            this.btnAppSplit.TabIndex = 223;
            this.btnAppSplit.Text = "Split";
            this.btnAppSplit.UseVisualStyleBackColor = true;
            this.btnAppSplit.Click += new System.EventHandler(this.btnAppSplit_Click);
            // 
            // btnAppOnHold2
            // 
            this.btnAppOnHold2.Location = new System.Drawing.Point(985, 21);
            this.btnAppOnHold2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAppOnHold2.Name = "btnAppOnHold2";
            this.btnAppOnHold2.Size = new System.Drawing.Size(100, 29);
            this.btnAppOnHold2.TabIndex = 222;
            this.btnAppOnHold2.Text = "On Hold 2";
            this.btnAppOnHold2.UseVisualStyleBackColor = true;
            this.btnAppOnHold2.Click += new System.EventHandler(this.btnAppOnHold2_Click);
            // 
            // btnAppRejected2
            // 
            this.btnAppRejected2.Location = new System.Drawing.Point(877, 21);
            this.btnAppRejected2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAppRejected2.Name = "btnAppRejected2";
            this.btnAppRejected2.Size = new System.Drawing.Size(100, 29);
            this.btnAppRejected2.TabIndex = 221;
            this.btnAppRejected2.Text = "Rejected 2";
            this.btnAppRejected2.UseVisualStyleBackColor = true;
            this.btnAppRejected2.Click += new System.EventHandler(this.btnAppRejected2_Click);
            // 
            // btnAppApproval2
            // 
            this.btnAppApproval2.Location = new System.Drawing.Point(769, 21);
            this.btnAppApproval2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAppApproval2.Name = "btnAppApproval2";
            this.btnAppApproval2.Size = new System.Drawing.Size(100, 29);
            this.btnAppApproval2.TabIndex = 220;
            this.btnAppApproval2.Text = "Approval 2";
            this.btnAppApproval2.UseVisualStyleBackColor = true;
            this.btnAppApproval2.Click += new System.EventHandler(this.btnAppApproval2_Click);
            // 
            // btnAppOnHold1
            // 
            this.btnAppOnHold1.Location = new System.Drawing.Point(661, 21);
            this.btnAppOnHold1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAppOnHold1.Name = "btnAppOnHold1";
            this.btnAppOnHold1.Size = new System.Drawing.Size(100, 29);
            this.btnAppOnHold1.TabIndex = 219;
            this.btnAppOnHold1.Text = "OnHold 1";
            this.btnAppOnHold1.UseVisualStyleBackColor = true;
            this.btnAppOnHold1.Click += new System.EventHandler(this.btnAppOnHold1_Click);
            // 
            // btnAppRejected1
            // 
            this.btnAppRejected1.Location = new System.Drawing.Point(553, 21);
            this.btnAppRejected1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAppRejected1.Name = "btnAppRejected1";
            this.btnAppRejected1.Size = new System.Drawing.Size(100, 29);
            this.btnAppRejected1.TabIndex = 218;
            this.btnAppRejected1.Text = "Rejected 1";
            this.btnAppRejected1.UseVisualStyleBackColor = true;
            this.btnAppRejected1.Click += new System.EventHandler(this.btnAppRejected1_Click);
            // 
            // btnAppApproval1
            // 
            this.btnAppApproval1.Location = new System.Drawing.Point(445, 21);
            this.btnAppApproval1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAppApproval1.Name = "btnAppApproval1";
            this.btnAppApproval1.Size = new System.Drawing.Size(100, 29);
            this.btnAppApproval1.TabIndex = 217;
            this.btnAppApproval1.Text = "Approval 1";
            this.btnAppApproval1.UseVisualStyleBackColor = true;
            this.btnAppApproval1.Click += new System.EventHandler(this.btnAppApproval1_Click);
            // 
            // txtApp12Date
            // 
            this.txtApp12Date.Location = new System.Drawing.Point(57, 24);
            this.txtApp12Date.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp12Date.Name = "txtApp12Date";
            this.txtApp12Date.Size = new System.Drawing.Size(107, 23);
            this.txtApp12Date.TabIndex = 215;
            this.txtApp12Date.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtApp12Date.TextChanged += new System.EventHandler(this.txtApprovalDate_TextChanged);
            this.txtApp12Date.DoubleClick += new System.EventHandler(this.txtApprovalDate_DoubleClick);
            // 
            // btnApp12DateNext
            // 
            this.btnApp12DateNext.Location = new System.Drawing.Point(171, 21);
            this.btnApp12DateNext.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp12DateNext.Name = "btnApp12DateNext";
            this.btnApp12DateNext.Size = new System.Drawing.Size(43, 29);
            this.btnApp12DateNext.TabIndex = 211;
            this.btnApp12DateNext.Text = ">";
            this.btnApp12DateNext.UseVisualStyleBackColor = true;
            this.btnApp12DateNext.Click += new System.EventHandler(this.btnApprovalDateNext_Click);
            // 
            // btnApp12DatePre
            // 
            this.btnApp12DatePre.Location = new System.Drawing.Point(7, 21);
            this.btnApp12DatePre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp12DatePre.Name = "btnApp12DatePre";
            this.btnApp12DatePre.Size = new System.Drawing.Size(43, 29);
            this.btnApp12DatePre.TabIndex = 209;
            this.btnApp12DatePre.Text = "<";
            this.btnApp12DatePre.UseVisualStyleBackColor = true;
            this.btnApp12DatePre.Click += new System.EventHandler(this.btnApprovalDatePre_Click);
            // 
            // xCalApp12Date
            // 
            this.xCalApp12Date.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xCalApp12Date.Location = new System.Drawing.Point(37, 0);
            this.xCalApp12Date.Margin = new System.Windows.Forms.Padding(10);
            this.xCalApp12Date.Name = "xCalApp12Date";
            this.xCalApp12Date.TabIndex = 213;
            this.xCalApp12Date.Visible = false;
            this.xCalApp12Date.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalApprovalDate_DateSelected);
            // 
            // SpShApp12
            // 
            this.SpShApp12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShApp12.Location = new System.Drawing.Point(0, 0);
            this.SpShApp12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShApp12.Name = "SpShApp12";
            this.SpShApp12.Size = new System.Drawing.Size(1346, 609);
            this.SpShApp12.TabIndex = 205;
            this.SpShApp12.Text = "spreadsheetControl1";
            this.SpShApp12.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShApp12_PopupMenuShowing);
            // 
            // tabApp3
            // 
            this.tabApp3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabApp3.Controls.Add(this.splitContainer1);
            this.tabApp3.Location = new System.Drawing.Point(4, 24);
            this.tabApp3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabApp3.Name = "tabApp3";
            this.tabApp3.Padding = new System.Windows.Forms.Padding(6);
            this.tabApp3.Size = new System.Drawing.Size(1362, 696);
            this.tabApp3.TabIndex = 20;
            this.tabApp3.Text = "Approval 3";
            this.tabApp3.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(6, 6);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnApp3Refresh);
            this.splitContainer1.Panel1.Controls.Add(this.button5);
            this.splitContainer1.Panel1.Controls.Add(this.txtApp3Date1);
            this.splitContainer1.Panel1.Controls.Add(this.btnApp3Date1Next);
            this.splitContainer1.Panel1.Controls.Add(this.btnApp3Date1Pre);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer11);
            this.splitContainer1.Panel2.Controls.Add(this.xCalApp3Date);
            this.splitContainer1.Size = new System.Drawing.Size(1348, 682);
            this.splitContainer1.SplitterDistance = 66;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 3;
            // 
            // btnApp3Refresh
            // 
            this.btnApp3Refresh.Location = new System.Drawing.Point(230, 21);
            this.btnApp3Refresh.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp3Refresh.Name = "btnApp3Refresh";
            this.btnApp3Refresh.Size = new System.Drawing.Size(91, 28);
            this.btnApp3Refresh.TabIndex = 227;
            this.btnApp3Refresh.Text = "Refresh";
            this.btnApp3Refresh.UseVisualStyleBackColor = true;
            this.btnApp3Refresh.Click += new System.EventHandler(this.btnApp3Refresh_Click);
            // 
            // button5
            // 
            this.button5.Location = new System.Drawing.Point(1351, 21);
            this.button5.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button5.Name = "button5";
            this.button5.Size = new System.Drawing.Size(103, 29);
            this.button5.TabIndex = 226;
            this.button5.Text = "Exit";
            this.button5.UseVisualStyleBackColor = true;
            // 
            // txtApp3Date1
            // 
            this.txtApp3Date1.Location = new System.Drawing.Point(68, 24);
            this.txtApp3Date1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3Date1.Name = "txtApp3Date1";
            this.txtApp3Date1.Size = new System.Drawing.Size(107, 23);
            this.txtApp3Date1.TabIndex = 215;
            this.txtApp3Date1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtApp3Date1.TextChanged += new System.EventHandler(this.txtApp3Date1_TextChanged);
            // 
            // btnApp3Date1Next
            // 
            this.btnApp3Date1Next.Location = new System.Drawing.Point(180, 21);
            this.btnApp3Date1Next.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp3Date1Next.Name = "btnApp3Date1Next";
            this.btnApp3Date1Next.Size = new System.Drawing.Size(43, 29);
            this.btnApp3Date1Next.TabIndex = 211;
            this.btnApp3Date1Next.Text = ">";
            this.btnApp3Date1Next.UseVisualStyleBackColor = true;
            this.btnApp3Date1Next.Click += new System.EventHandler(this.btnApp3DateNext_Click);
            // 
            // btnApp3Date1Pre
            // 
            this.btnApp3Date1Pre.Location = new System.Drawing.Point(18, 21);
            this.btnApp3Date1Pre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp3Date1Pre.Name = "btnApp3Date1Pre";
            this.btnApp3Date1Pre.Size = new System.Drawing.Size(43, 29);
            this.btnApp3Date1Pre.TabIndex = 209;
            this.btnApp3Date1Pre.Text = "<";
            this.btnApp3Date1Pre.UseVisualStyleBackColor = true;
            this.btnApp3Date1Pre.Click += new System.EventHandler(this.btnApp3DatePre_Click);
            // 
            // splitContainer11
            // 
            this.splitContainer11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer11.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer11.IsSplitterFixed = true;
            this.splitContainer11.Location = new System.Drawing.Point(0, 0);
            this.splitContainer11.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer11.Name = "splitContainer11";
            this.splitContainer11.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer11.Panel1
            // 
            this.splitContainer11.Panel1.Controls.Add(this.SpShApp31);
            // 
            // splitContainer11.Panel2
            // 
            this.splitContainer11.Panel2.Controls.Add(this.splitContainer12);
            this.splitContainer11.Size = new System.Drawing.Size(1346, 609);
            this.splitContainer11.SplitterDistance = 288;
            this.splitContainer11.SplitterWidth = 5;
            this.splitContainer11.TabIndex = 214;
            // 
            // SpShApp31
            // 
            this.SpShApp31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShApp31.Location = new System.Drawing.Point(0, 0);
            this.SpShApp31.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShApp31.Name = "SpShApp31";
            this.SpShApp31.Size = new System.Drawing.Size(1346, 288);
            this.SpShApp31.TabIndex = 205;
            this.SpShApp31.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShApp31_MouseClick);
            // 
            // splitContainer12
            // 
            this.splitContainer12.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer12.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer12.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer12.IsSplitterFixed = true;
            this.splitContainer12.Location = new System.Drawing.Point(0, 0);
            this.splitContainer12.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer12.Name = "splitContainer12";
            this.splitContainer12.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer12.Panel1
            // 
            this.splitContainer12.Panel1.Controls.Add(this.btnApp3Delete);
            this.splitContainer12.Panel1.Controls.Add(this.txtApp3No);
            this.splitContainer12.Panel1.Controls.Add(this.label23);
            this.splitContainer12.Panel1.Controls.Add(this.txtApp3D);
            this.splitContainer12.Panel1.Controls.Add(this.label21);
            this.splitContainer12.Panel1.Controls.Add(this.txtApp3B);
            this.splitContainer12.Panel1.Controls.Add(this.label20);
            this.splitContainer12.Panel1.Controls.Add(this.txtApp3L);
            this.splitContainer12.Panel1.Controls.Add(this.label19);
            this.splitContainer12.Panel1.Controls.Add(this.txtApp3Qty);
            this.splitContainer12.Panel1.Controls.Add(this.label12);
            this.splitContainer12.Panel1.Controls.Add(this.txtApp3ChTo);
            this.splitContainer12.Panel1.Controls.Add(this.label11);
            this.splitContainer12.Panel1.Controls.Add(this.txtApp3ChFrom);
            this.splitContainer12.Panel1.Controls.Add(this.label8);
            this.splitContainer12.Panel1.Controls.Add(this.cmbApp3NewPhase);
            this.splitContainer12.Panel1.Controls.Add(this.label10);
            this.splitContainer12.Panel1.Controls.Add(this.txtApp3Date2);
            this.splitContainer12.Panel1.Controls.Add(this.btnApp3Date2Next);
            this.splitContainer12.Panel1.Controls.Add(this.btnApp3Date2Pre);
            this.splitContainer12.Panel1.Controls.Add(this.btnAppApproval3);
            this.splitContainer12.Panel1.Controls.Add(this.txtApp3Remark);
            this.splitContainer12.Panel1.Controls.Add(this.label7);
            // 
            // splitContainer12.Panel2
            // 
            this.splitContainer12.Panel2.Controls.Add(this.SpShApp32);
            this.splitContainer12.Size = new System.Drawing.Size(1346, 316);
            this.splitContainer12.SplitterDistance = 69;
            this.splitContainer12.SplitterWidth = 5;
            this.splitContainer12.TabIndex = 207;
            // 
            // btnApp3Delete
            // 
            this.btnApp3Delete.Location = new System.Drawing.Point(1364, 17);
            this.btnApp3Delete.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp3Delete.Name = "btnApp3Delete";
            this.btnApp3Delete.Size = new System.Drawing.Size(103, 29);
            this.btnApp3Delete.TabIndex = 294;
            this.btnApp3Delete.Text = "Delete";
            this.btnApp3Delete.UseVisualStyleBackColor = true;
            this.btnApp3Delete.Click += new System.EventHandler(this.btnApp3Delete_Click);
            // 
            // txtApp3No
            // 
            this.txtApp3No.Location = new System.Drawing.Point(982, 23);
            this.txtApp3No.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3No.Name = "txtApp3No";
            this.txtApp3No.Size = new System.Drawing.Size(52, 23);
            this.txtApp3No.TabIndex = 292;
            this.txtApp3No.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label23.Location = new System.Drawing.Point(986, 2);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(23, 16);
            this.label23.TabIndex = 293;
            this.label23.Text = "No";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3D
            // 
            this.txtApp3D.Location = new System.Drawing.Point(923, 23);
            this.txtApp3D.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3D.Name = "txtApp3D";
            this.txtApp3D.Size = new System.Drawing.Size(52, 23);
            this.txtApp3D.TabIndex = 290;
            this.txtApp3D.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label21
            // 
            this.label21.AutoSize = true;
            this.label21.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label21.Location = new System.Drawing.Point(926, 2);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(16, 16);
            this.label21.TabIndex = 291;
            this.label21.Text = "D";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3B
            // 
            this.txtApp3B.Location = new System.Drawing.Point(863, 23);
            this.txtApp3B.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3B.Name = "txtApp3B";
            this.txtApp3B.Size = new System.Drawing.Size(52, 23);
            this.txtApp3B.TabIndex = 288;
            this.txtApp3B.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label20
            // 
            this.label20.AutoSize = true;
            this.label20.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label20.Location = new System.Drawing.Point(867, 2);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(16, 16);
            this.label20.TabIndex = 289;
            this.label20.Text = "B";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3L
            // 
            this.txtApp3L.Location = new System.Drawing.Point(804, 23);
            this.txtApp3L.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3L.Name = "txtApp3L";
            this.txtApp3L.Size = new System.Drawing.Size(52, 23);
            this.txtApp3L.TabIndex = 286;
            this.txtApp3L.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label19.Location = new System.Drawing.Point(807, 2);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(14, 16);
            this.label19.TabIndex = 287;
            this.label19.Text = "L";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3Qty
            // 
            this.txtApp3Qty.Location = new System.Drawing.Point(744, 24);
            this.txtApp3Qty.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3Qty.Name = "txtApp3Qty";
            this.txtApp3Qty.Size = new System.Drawing.Size(52, 23);
            this.txtApp3Qty.TabIndex = 284;
            this.txtApp3Qty.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label12.Location = new System.Drawing.Point(748, 3);
            this.label12.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(28, 16);
            this.label12.TabIndex = 285;
            this.label12.Text = "Qty";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3ChTo
            // 
            this.txtApp3ChTo.Location = new System.Drawing.Point(636, 25);
            this.txtApp3ChTo.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3ChTo.Name = "txtApp3ChTo";
            this.txtApp3ChTo.Size = new System.Drawing.Size(101, 23);
            this.txtApp3ChTo.TabIndex = 282;
            this.txtApp3ChTo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.Location = new System.Drawing.Point(639, 5);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(42, 16);
            this.label11.TabIndex = 283;
            this.label11.Text = "CH To";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3ChFrom
            // 
            this.txtApp3ChFrom.Location = new System.Drawing.Point(527, 28);
            this.txtApp3ChFrom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3ChFrom.Name = "txtApp3ChFrom";
            this.txtApp3ChFrom.Size = new System.Drawing.Size(101, 23);
            this.txtApp3ChFrom.TabIndex = 280;
            this.txtApp3ChFrom.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label8.Location = new System.Drawing.Point(531, 7);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(59, 16);
            this.label8.TabIndex = 281;
            this.label8.Text = "CH From";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmbApp3NewPhase
            // 
            this.cmbApp3NewPhase.FormattingEnabled = true;
            this.cmbApp3NewPhase.Location = new System.Drawing.Point(230, 27);
            this.cmbApp3NewPhase.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbApp3NewPhase.Name = "cmbApp3NewPhase";
            this.cmbApp3NewPhase.Size = new System.Drawing.Size(290, 23);
            this.cmbApp3NewPhase.TabIndex = 279;
            this.cmbApp3NewPhase.SelectedIndexChanged += new System.EventHandler(this.cmbApp3NewPhase_SelectedIndexChanged);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(233, 6);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(73, 16);
            this.label10.TabIndex = 278;
            this.label10.Text = "New Phase";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtApp3Date2
            // 
            this.txtApp3Date2.Location = new System.Drawing.Point(65, 25);
            this.txtApp3Date2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3Date2.Name = "txtApp3Date2";
            this.txtApp3Date2.Size = new System.Drawing.Size(107, 23);
            this.txtApp3Date2.TabIndex = 218;
            this.txtApp3Date2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.txtApp3Date2.TextChanged += new System.EventHandler(this.txtApp3Date2_TextChanged);
            // 
            // btnApp3Date2Next
            // 
            this.btnApp3Date2Next.Location = new System.Drawing.Point(180, 23);
            this.btnApp3Date2Next.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp3Date2Next.Name = "btnApp3Date2Next";
            this.btnApp3Date2Next.Size = new System.Drawing.Size(43, 28);
            this.btnApp3Date2Next.TabIndex = 217;
            this.btnApp3Date2Next.Text = ">";
            this.btnApp3Date2Next.UseVisualStyleBackColor = true;
            this.btnApp3Date2Next.Click += new System.EventHandler(this.btnApp3Date2Next_Click);
            // 
            // btnApp3Date2Pre
            // 
            this.btnApp3Date2Pre.Location = new System.Drawing.Point(15, 23);
            this.btnApp3Date2Pre.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnApp3Date2Pre.Name = "btnApp3Date2Pre";
            this.btnApp3Date2Pre.Size = new System.Drawing.Size(43, 28);
            this.btnApp3Date2Pre.TabIndex = 216;
            this.btnApp3Date2Pre.Text = "<";
            this.btnApp3Date2Pre.UseVisualStyleBackColor = true;
            this.btnApp3Date2Pre.Click += new System.EventHandler(this.btnApp3Date2Pre_Click);
            // 
            // btnAppApproval3
            // 
            this.btnAppApproval3.Location = new System.Drawing.Point(1254, 18);
            this.btnAppApproval3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAppApproval3.Name = "btnAppApproval3";
            this.btnAppApproval3.Size = new System.Drawing.Size(86, 29);
            this.btnAppApproval3.TabIndex = 229;
            this.btnAppApproval3.Text = "Approval 3";
            this.btnAppApproval3.UseVisualStyleBackColor = true;
            this.btnAppApproval3.Click += new System.EventHandler(this.btnAppApproval3_Click);
            // 
            // txtApp3Remark
            // 
            this.txtApp3Remark.Location = new System.Drawing.Point(1042, 23);
            this.txtApp3Remark.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtApp3Remark.Name = "txtApp3Remark";
            this.txtApp3Remark.Size = new System.Drawing.Size(205, 23);
            this.txtApp3Remark.TabIndex = 227;
            this.txtApp3Remark.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.Location = new System.Drawing.Point(1045, 2);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(52, 16);
            this.label7.TabIndex = 228;
            this.label7.Text = "Remark";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // SpShApp32
            // 
            this.SpShApp32.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShApp32.Location = new System.Drawing.Point(0, 0);
            this.SpShApp32.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShApp32.Name = "SpShApp32";
            this.SpShApp32.Size = new System.Drawing.Size(1344, 240);
            this.SpShApp32.TabIndex = 206;
            // 
            // xCalApp3Date
            // 
            this.xCalApp3Date.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xCalApp3Date.Location = new System.Drawing.Point(37, 0);
            this.xCalApp3Date.Margin = new System.Windows.Forms.Padding(10);
            this.xCalApp3Date.Name = "xCalApp3Date";
            this.xCalApp3Date.TabIndex = 213;
            this.xCalApp3Date.Visible = false;
            // 
            // imageList1
            // 
            this.imageList1.ColorDepth = System.Windows.Forms.ColorDepth.Depth8Bit;
            this.imageList1.ImageSize = new System.Drawing.Size(16, 16);
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            // 
            // frmPTMRFI_Linear
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1370, 749);
            this.Controls.Add(this.TC);
            this.Controls.Add(this.lblStatus);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmPTMRFI_Linear";
            this.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "DPR Linear";
            this.Load += new System.EventHandler(this.frmTaskAchLinear_Load);
            this.TC.ResumeLayout(false);
            this.tabDailyEntry.ResumeLayout(false);
            this.splitContainer19.Panel1.ResumeLayout(false);
            this.splitContainer19.Panel1.PerformLayout();
            this.splitContainer19.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer19)).EndInit();
            this.splitContainer19.ResumeLayout(false);
            this.tabFilterRep.ResumeLayout(false);
            this.splitContainer27.Panel1.ResumeLayout(false);
            this.splitContainer27.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer27)).EndInit();
            this.splitContainer27.ResumeLayout(false);
            this.tabWorkComplete.ResumeLayout(false);
            this.splitContainer5.Panel1.ResumeLayout(false);
            this.splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).EndInit();
            this.splitContainer5.ResumeLayout(false);
            this.splitContainer7.Panel1.ResumeLayout(false);
            this.splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).EndInit();
            this.splitContainer7.ResumeLayout(false);
            this.splitContainer6.Panel1.ResumeLayout(false);
            this.splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).EndInit();
            this.splitContainer6.ResumeLayout(false);
            this.tabReConciliation.ResumeLayout(false);
            this.splitContainer16.Panel1.ResumeLayout(false);
            this.splitContainer16.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer16)).EndInit();
            this.splitContainer16.ResumeLayout(false);
            this.splitContainer17.Panel1.ResumeLayout(false);
            this.splitContainer17.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer17)).EndInit();
            this.splitContainer17.ResumeLayout(false);
            this.splitContainer18.Panel1.ResumeLayout(false);
            this.splitContainer18.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer18)).EndInit();
            this.splitContainer18.ResumeLayout(false);
            this.tabIVDPR.ResumeLayout(false);
            this.splitContainer3.Panel1.ResumeLayout(false);
            this.splitContainer3.Panel1.PerformLayout();
            this.splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).EndInit();
            this.splitContainer3.ResumeLayout(false);
            this.tabUserData.ResumeLayout(false);
            this.splitContainer21.Panel1.ResumeLayout(false);
            this.splitContainer21.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer21)).EndInit();
            this.splitContainer21.ResumeLayout(false);
            this.splitContainer23.Panel1.ResumeLayout(false);
            this.splitContainer23.Panel1.PerformLayout();
            this.splitContainer23.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer23)).EndInit();
            this.splitContainer23.ResumeLayout(false);
            this.splitContainer24.Panel1.ResumeLayout(false);
            this.splitContainer24.Panel1.PerformLayout();
            this.splitContainer24.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer24)).EndInit();
            this.splitContainer24.ResumeLayout(false);
            this.splitContainer22.Panel1.ResumeLayout(false);
            this.splitContainer22.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer22)).EndInit();
            this.splitContainer22.ResumeLayout(false);
            this.tabImages.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.splitContainer15.Panel1.ResumeLayout(false);
            this.splitContainer15.Panel1.PerformLayout();
            this.splitContainer15.Panel2.ResumeLayout(false);
            this.splitContainer15.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer15)).EndInit();
            this.splitContainer15.ResumeLayout(false);
            this.splitContainer25.Panel1.ResumeLayout(false);
            this.splitContainer25.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer25)).EndInit();
            this.splitContainer25.ResumeLayout(false);
            this.splitContainer26.Panel1.ResumeLayout(false);
            this.splitContainer26.Panel2.ResumeLayout(false);
            this.splitContainer26.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer26)).EndInit();
            this.splitContainer26.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.PB)).EndInit();
            this.tabApp12.ResumeLayout(false);
            this.splitContainer20.Panel1.ResumeLayout(false);
            this.splitContainer20.Panel1.PerformLayout();
            this.splitContainer20.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer20)).EndInit();
            this.splitContainer20.ResumeLayout(false);
            this.tabApp3.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer11.Panel1.ResumeLayout(false);
            this.splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).EndInit();
            this.splitContainer11.ResumeLayout(false);
            this.splitContainer12.Panel1.ResumeLayout(false);
            this.splitContainer12.Panel1.PerformLayout();
            this.splitContainer12.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).EndInit();
            this.splitContainer12.ResumeLayout(false);
            this.ResumeLayout(false);

        }
    }
}
