namespace DaldaDex
{
    public partial class frmPTM_DPR_Linear : Form
    {
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmPTM_DPR_Linear));
            mOpenFile = new System.Windows.Forms.OpenFileDialog();
            mSaveFile = new System.Windows.Forms.SaveFileDialog();
            timer1 = new System.Windows.Forms.Timer(components);
            lblStatus = new Label();
            MyToolTip = new ToolTip(components);
            TT = new ToolTip(components);
            TC = new TabControl();
            tabDailyEntry = new TabPage();
            splitContainer19 = new SplitContainer();
            btnDEDayEntries = new Button();
            cmbAln = new ComboBox();
            btnDPRCopy = new Button();
            btnDPRDelSel = new Button();
            btnDPRDelete = new Button();
            btnDPRWriteAll = new Button();
            btnDPRReadAll = new Button();
            btnDPRUpdate = new Button();
            txtDPRDate = new TextBox();
            btnDPRSave = new Button();
            btnDPRDateNext = new Button();
            btnDPRDatePre = new Button();
            xDPRCalenderWF = new MonthCalendar();
            SpShDPR = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabFilterRep = new TabPage();
            splitContainer27 = new SplitContainer();
            TVFilter = new TreeView();
            xCalRep = new MonthCalendar();
            SPSCRep = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabWorkComplete = new TabPage();
            splitContainer5 = new SplitContainer();
            btnWCWriteFile = new Button();
            btnWCReadFile = new Button();
            btnWCCopyPrevMonth = new Button();
            btnWCDelSelItem = new Button();
            btnWCSave = new Button();
            btnWCShowAll = new Button();
            btnWCDeleteMonth = new Button();
            btnWCStripChart = new Button();
            splitContainer7 = new SplitContainer();
            TVWCMonth = new TreeView();
            label13 = new Label();
            splitContainer6 = new SplitContainer();
            TVWCItem = new TreeView();
            lblWcItems = new Label();
            SPSCWC = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabReConciliation = new TabPage();
            splitContainer16 = new SplitContainer();
            btnReConSIAllWF = new Button();
            btnReConStripChartSISWF = new Button();
            splitContainer17 = new SplitContainer();
            TVReConMonths = new TreeView();
            label33 = new Label();
            splitContainer18 = new SplitContainer();
            TVReConItems = new TreeView();
            label34 = new Label();
            SPSCReCon = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabIVDPR = new TabPage();
            splitContainer3 = new SplitContainer();
            btnInValidWFItem = new Button();
            btnInValDel = new Button();
            btnShowInValid = new Button();
            label18 = new Label();
            lblInValidDPR = new Label();
            lblInValidMonth = new Label();
            SpShIV = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabUserData = new TabPage();
            splitContainer21 = new SplitContainer();
            splitContainer23 = new SplitContainer();
            btnUserDataDatePre = new Button();
            txtUserDataDate = new TextBox();
            btnRepUserDateNext = new Button();
            splitContainer24 = new SplitContainer();
            rbtnUserDataDay = new RadioButton();
            rbtnUserDataAll = new RadioButton();
            rbtnUserDataMonth = new RadioButton();
            btnUserDataShow = new Button();
            splitContainer22 = new SplitContainer();
            xUserDataCalender = new MonthCalendar();
            TVUserData = new TreeView();
            label4 = new Label();
            SpShUserData = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabImages = new TabPage();
            splitContainer2 = new SplitContainer();
            splitContainer4 = new SplitContainer();
            btnImagesDatePre = new Button();
            txtImagesDate = new TextBox();
            btnImagesDateNext = new Button();
            splitContainer15 = new SplitContainer();
            rbtnImagesDay = new RadioButton();
            rbtnImagesAll = new RadioButton();
            rbtnImagesMonth = new RadioButton();
            btnImagesOpen = new Button();
            chkImagesSaveToLocal = new CheckBox();
            btnImagesShow = new Button();
            splitContainer25 = new SplitContainer();
            xCalImages = new MonthCalendar();
            TVImagesSelection = new TreeView();
            label2 = new Label();
            splitContainer26 = new SplitContainer();
            SpShImages = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            PB = new PictureBox();
            tabApp12 = new TabPage();
            splitContainer20 = new SplitContainer();
            label6 = new Label();
            txtAppRemark = new TextBox();
            btnApp12Exit = new Button();
            label5 = new Label();
            txtAppSplit = new TextBox();
            btnAppSplit = new Button();
            btnAppOnHold2 = new Button();
            btnAppRejected2 = new Button();
            btnAppApproval2 = new Button();
            btnAppOnHold1 = new Button();
            btnAppRejected1 = new Button();
            btnAppApproval1 = new Button();
            txtApp12Date = new TextBox();
            btnApp12DateNext = new Button();
            btnApp12DatePre = new Button();
            xCalApp12Date = new MonthCalendar();
            SpShApp12 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabApp3 = new TabPage();
            splitContainer1 = new SplitContainer();
            btnApp3Refresh = new Button();
            button5 = new Button();
            txtApp3Date1 = new TextBox();
            btnApp3Date1Next = new Button();
            btnApp3Date1Pre = new Button();
            splitContainer11 = new SplitContainer();
            SpShApp31 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            splitContainer12 = new SplitContainer();
            btnApp3Delete = new Button();
            txtApp3No = new TextBox();
            label23 = new Label();
            txtApp3D = new TextBox();
            label21 = new Label();
            txtApp3B = new TextBox();
            label20 = new Label();
            txtApp3L = new TextBox();
            label19 = new Label();
            txtApp3Qty = new TextBox();
            label12 = new Label();
            txtApp3ChTo = new TextBox();
            label11 = new Label();
            txtApp3ChFrom = new TextBox();
            label8 = new Label();
            cmbApp3NewPhase = new ComboBox();
            label10 = new Label();
            txtApp3Date2 = new TextBox();
            btnApp3Date2Next = new Button();
            btnApp3Date2Pre = new Button();
            btnAppApproval3 = new Button();
            txtApp3Remark = new TextBox();
            label7 = new Label();
            SpShApp32 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            xCalApp3Date = new MonthCalendar();
            imageList1 = new ImageList(components);
            TC.SuspendLayout();
            tabDailyEntry.SuspendLayout();
            splitContainer19.Panel1.SuspendLayout();
            splitContainer19.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer19).BeginInit();
            splitContainer19.SuspendLayout();
            tabFilterRep.SuspendLayout();
            splitContainer27.Panel1.SuspendLayout();
            splitContainer27.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer27).BeginInit();
            splitContainer27.SuspendLayout();
            tabWorkComplete.SuspendLayout();
            splitContainer5.Panel1.SuspendLayout();
            splitContainer5.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer5).BeginInit();
            splitContainer5.SuspendLayout();
            splitContainer7.Panel1.SuspendLayout();
            splitContainer7.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer7).BeginInit();
            splitContainer7.SuspendLayout();
            splitContainer6.Panel1.SuspendLayout();
            splitContainer6.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer6).BeginInit();
            splitContainer6.SuspendLayout();
            tabReConciliation.SuspendLayout();
            splitContainer16.Panel1.SuspendLayout();
            splitContainer16.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer16).BeginInit();
            splitContainer16.SuspendLayout();
            splitContainer17.Panel1.SuspendLayout();
            splitContainer17.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer17).BeginInit();
            splitContainer17.SuspendLayout();
            splitContainer18.Panel1.SuspendLayout();
            splitContainer18.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer18).BeginInit();
            splitContainer18.SuspendLayout();
            tabIVDPR.SuspendLayout();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.SuspendLayout();
            tabUserData.SuspendLayout();
            splitContainer21.Panel1.SuspendLayout();
            splitContainer21.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer21).BeginInit();
            splitContainer21.SuspendLayout();
            splitContainer23.Panel1.SuspendLayout();
            splitContainer23.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer23).BeginInit();
            splitContainer23.SuspendLayout();
            splitContainer24.Panel1.SuspendLayout();
            splitContainer24.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer24).BeginInit();
            splitContainer24.SuspendLayout();
            splitContainer22.Panel1.SuspendLayout();
            splitContainer22.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer22).BeginInit();
            splitContainer22.SuspendLayout();
            tabImages.SuspendLayout();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.SuspendLayout();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer4).BeginInit();
            splitContainer4.SuspendLayout();
            splitContainer15.Panel1.SuspendLayout();
            splitContainer15.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer15).BeginInit();
            splitContainer15.SuspendLayout();
            splitContainer25.Panel1.SuspendLayout();
            splitContainer25.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer25).BeginInit();
            splitContainer25.SuspendLayout();
            splitContainer26.Panel1.SuspendLayout();
            splitContainer26.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer26).BeginInit();
            splitContainer26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)PB).BeginInit();
            tabApp12.SuspendLayout();
            splitContainer20.Panel1.SuspendLayout();
            splitContainer20.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer20).BeginInit();
            splitContainer20.SuspendLayout();
            tabApp3.SuspendLayout();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.SuspendLayout();
            splitContainer11.Panel1.SuspendLayout();
            splitContainer11.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer11).BeginInit();
            splitContainer11.SuspendLayout();
            splitContainer12.Panel1.SuspendLayout();
            splitContainer12.Panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer12).BeginInit();
            splitContainer12.SuspendLayout();
            SuspendLayout();
            // 
            // mOpenFile
            // 
            mOpenFile.FileName = "openFileDialog1";
            // 
            // lblStatus
            // 
            lblStatus.BorderStyle = BorderStyle.FixedSingle;
            lblStatus.Dock = DockStyle.Bottom;
            lblStatus.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblStatus.Location = new Point(0, 724);
            lblStatus.Margin = new Padding(4, 0, 4, 0);
            lblStatus.Name = "lblStatus";
            lblStatus.Size = new Size(1370, 25);
            lblStatus.TabIndex = 161;
            lblStatus.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // MyToolTip
            // 
            MyToolTip.Popup += MyToolTip_Popup;
            // 
            // TC
            // 
            TC.Controls.Add(tabDailyEntry);
            TC.Controls.Add(tabFilterRep);
            TC.Controls.Add(tabWorkComplete);
            TC.Controls.Add(tabReConciliation);
            TC.Controls.Add(tabIVDPR);
            TC.Controls.Add(tabUserData);
            TC.Controls.Add(tabImages);
            TC.Controls.Add(tabApp12);
            TC.Controls.Add(tabApp3);
            TC.Dock = DockStyle.Fill;
            TC.Location = new Point(0, 0);
            TC.Margin = new Padding(4, 3, 4, 3);
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.Size = new Size(1370, 724);
            TC.TabIndex = 197;
            TC.SelectedIndexChanged += TC_SelectedIndexChanged;
            // 
            // tabDailyEntry
            // 
            tabDailyEntry.BorderStyle = BorderStyle.FixedSingle;
            tabDailyEntry.Controls.Add(splitContainer19);
            tabDailyEntry.Location = new Point(4, 24);
            tabDailyEntry.Margin = new Padding(4, 3, 4, 3);
            tabDailyEntry.Name = "tabDailyEntry";
            tabDailyEntry.Padding = new Padding(6);
            tabDailyEntry.Size = new Size(1362, 696);
            tabDailyEntry.TabIndex = 14;
            tabDailyEntry.Text = "Data Entry";
            tabDailyEntry.UseVisualStyleBackColor = true;
            // 
            // splitContainer19
            // 
            splitContainer19.BorderStyle = BorderStyle.FixedSingle;
            splitContainer19.Dock = DockStyle.Fill;
            splitContainer19.FixedPanel = FixedPanel.Panel1;
            splitContainer19.IsSplitterFixed = true;
            splitContainer19.Location = new Point(6, 6);
            splitContainer19.Margin = new Padding(4, 3, 4, 3);
            splitContainer19.Name = "splitContainer19";
            splitContainer19.Orientation = Orientation.Horizontal;
            // 
            // splitContainer19.Panel1
            // 
            splitContainer19.Panel1.Controls.Add(btnDEDayEntries);
            splitContainer19.Panel1.Controls.Add(cmbAln);
            splitContainer19.Panel1.Controls.Add(btnDPRCopy);
            splitContainer19.Panel1.Controls.Add(btnDPRDelSel);
            splitContainer19.Panel1.Controls.Add(btnDPRDelete);
            splitContainer19.Panel1.Controls.Add(btnDPRWriteAll);
            splitContainer19.Panel1.Controls.Add(btnDPRReadAll);
            splitContainer19.Panel1.Controls.Add(btnDPRUpdate);
            splitContainer19.Panel1.Controls.Add(txtDPRDate);
            splitContainer19.Panel1.Controls.Add(btnDPRSave);
            splitContainer19.Panel1.Controls.Add(btnDPRDateNext);
            splitContainer19.Panel1.Controls.Add(btnDPRDatePre);
            // 
            // splitContainer19.Panel2
            // 
            splitContainer19.Panel2.Controls.Add(xDPRCalenderWF);
            splitContainer19.Panel2.Controls.Add(SpShDPR);
            splitContainer19.Size = new Size(1348, 682);
            splitContainer19.SplitterDistance = 68;
            splitContainer19.SplitterWidth = 5;
            splitContainer19.TabIndex = 1;
            // 
            // btnDEDayEntries
            // 
            btnDEDayEntries.Location = new Point(1216, 21);
            btnDEDayEntries.Margin = new Padding(4, 3, 4, 3);
            btnDEDayEntries.Name = "btnDEDayEntries";
            btnDEDayEntries.Size = new Size(100, 29);
            btnDEDayEntries.TabIndex = 233;
            btnDEDayEntries.Text = "Day Entries";
            btnDEDayEntries.UseVisualStyleBackColor = true;
            btnDEDayEntries.Click += btnDEDayEntries_Click;
            // 
            // cmbAln
            // 
            cmbAln.FormattingEnabled = true;
            cmbAln.Location = new Point(219, 27);
            cmbAln.Margin = new Padding(4, 3, 4, 3);
            cmbAln.Name = "cmbAln";
            cmbAln.Size = new Size(216, 23);
            cmbAln.TabIndex = 232;
            cmbAln.SelectedIndexChanged += cmbAln_SelectedIndexChanged;
            // 
            // btnDPRCopy
            // 
            btnDPRCopy.Location = new Point(1108, 21);
            btnDPRCopy.Margin = new Padding(4, 3, 4, 3);
            btnDPRCopy.Name = "btnDPRCopy";
            btnDPRCopy.Size = new Size(100, 29);
            btnDPRCopy.TabIndex = 231;
            btnDPRCopy.Text = "Copy";
            btnDPRCopy.UseVisualStyleBackColor = true;
            btnDPRCopy.Click += btnDPRCopy_Click;
            // 
            // btnDPRDelSel
            // 
            btnDPRDelSel.Location = new Point(784, 21);
            btnDPRDelSel.Margin = new Padding(4, 3, 4, 3);
            btnDPRDelSel.Name = "btnDPRDelSel";
            btnDPRDelSel.Size = new Size(100, 29);
            btnDPRDelSel.TabIndex = 230;
            btnDPRDelSel.Text = "Del Sel";
            btnDPRDelSel.UseVisualStyleBackColor = true;
            btnDPRDelSel.Click += btnDPRDelSel_Click;
            // 
            // btnDPRDelete
            // 
            btnDPRDelete.Location = new Point(676, 21);
            btnDPRDelete.Margin = new Padding(4, 3, 4, 3);
            btnDPRDelete.Name = "btnDPRDelete";
            btnDPRDelete.Size = new Size(100, 29);
            btnDPRDelete.TabIndex = 220;
            btnDPRDelete.Text = "Delete";
            btnDPRDelete.UseVisualStyleBackColor = true;
            btnDPRDelete.Click += btnDPRDelete_Click;
            // 
            // btnDPRWriteAll
            // 
            btnDPRWriteAll.Location = new Point(1000, 21);
            btnDPRWriteAll.Margin = new Padding(4, 3, 4, 3);
            btnDPRWriteAll.Name = "btnDPRWriteAll";
            btnDPRWriteAll.Size = new Size(100, 29);
            btnDPRWriteAll.TabIndex = 219;
            btnDPRWriteAll.Text = "Write All";
            btnDPRWriteAll.UseVisualStyleBackColor = true;
            btnDPRWriteAll.Click += btnDPRWriteAll_Click;
            // 
            // btnDPRReadAll
            // 
            btnDPRReadAll.Location = new Point(892, 21);
            btnDPRReadAll.Margin = new Padding(4, 3, 4, 3);
            btnDPRReadAll.Name = "btnDPRReadAll";
            btnDPRReadAll.Size = new Size(100, 29);
            btnDPRReadAll.TabIndex = 218;
            btnDPRReadAll.Text = "Read All";
            btnDPRReadAll.UseVisualStyleBackColor = true;
            btnDPRReadAll.Click += btnDPRReadAll_Click;
            // 
            // btnDPRUpdate
            // 
            btnDPRUpdate.Location = new Point(551, 21);
            btnDPRUpdate.Margin = new Padding(4, 3, 4, 3);
            btnDPRUpdate.Name = "btnDPRUpdate";
            btnDPRUpdate.Size = new Size(117, 29);
            btnDPRUpdate.TabIndex = 217;
            btnDPRUpdate.Text = "Update Cur Row";
            btnDPRUpdate.UseVisualStyleBackColor = true;
            btnDPRUpdate.Click += btnDPRUpdate_Click;
            // 
            // txtDPRDate
            // 
            txtDPRDate.Location = new Point(54, 24);
            txtDPRDate.Margin = new Padding(4, 3, 4, 3);
            txtDPRDate.Name = "txtDPRDate";
            txtDPRDate.Size = new Size(107, 23);
            txtDPRDate.TabIndex = 215;
            txtDPRDate.TextAlign = HorizontalAlignment.Center;
            txtDPRDate.TextChanged += txtDPRDate_TextChanged;
            txtDPRDate.DoubleClick += txtDPRDate_DoubleClick;
            // 
            // btnDPRSave
            // 
            btnDPRSave.Location = new Point(443, 21);
            btnDPRSave.Margin = new Padding(4, 3, 4, 3);
            btnDPRSave.Name = "btnDPRSave";
            btnDPRSave.Size = new Size(100, 29);
            btnDPRSave.TabIndex = 214;
            btnDPRSave.Text = "Save";
            btnDPRSave.UseVisualStyleBackColor = true;
            btnDPRSave.Click += btnDPRSave_Click;
            // 
            // btnDPRDateNext
            // 
            btnDPRDateNext.Location = new Point(168, 21);
            btnDPRDateNext.Margin = new Padding(4, 3, 4, 3);
            btnDPRDateNext.Name = "btnDPRDateNext";
            btnDPRDateNext.Size = new Size(43, 29);
            btnDPRDateNext.TabIndex = 211;
            btnDPRDateNext.Text = ">";
            btnDPRDateNext.UseVisualStyleBackColor = true;
            btnDPRDateNext.Click += btnDPRDateNext_Click;
            // 
            // btnDPRDatePre
            // 
            btnDPRDatePre.Location = new Point(4, 21);
            btnDPRDatePre.Margin = new Padding(4, 3, 4, 3);
            btnDPRDatePre.Name = "btnDPRDatePre";
            btnDPRDatePre.Size = new Size(43, 29);
            btnDPRDatePre.TabIndex = 209;
            btnDPRDatePre.Text = "<";
            btnDPRDatePre.UseVisualStyleBackColor = true;
            btnDPRDatePre.Click += btnDPRDatePre_Click;
            // 
            // xDPRCalenderWF
            // 
            xDPRCalenderWF.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xDPRCalenderWF.Location = new Point(37, 0);
            xDPRCalenderWF.Margin = new Padding(10);
            xDPRCalenderWF.Name = "xDPRCalenderWF";
            xDPRCalenderWF.TabIndex = 213;
            xDPRCalenderWF.Visible = false;
            xDPRCalenderWF.DateChanged += xDPRCalenderWF_DateChanged;
            xDPRCalenderWF.DateSelected += xDPRCalender_DateSelected;
            // 
            // SpShDPR
            // 
            SpShDPR.Dock = DockStyle.Fill;
            SpShDPR.Location = new Point(0, 0);
            SpShDPR.Margin = new Padding(4, 3, 4, 3);
            SpShDPR.Name = "SpShDPR";
            SpShDPR.Size = new Size(1346, 607);
            SpShDPR.TabIndex = 205;
            SpShDPR.Text = "spreadsheetControl1";
            SpShDPR.PopupMenuShowing += SpShDPR_PopupMenuShowing;
            SpShDPR.MouseClick += SpShDPR_MouseClick;
            // 
            // tabFilterRep
            // 
            tabFilterRep.BorderStyle = BorderStyle.FixedSingle;
            tabFilterRep.Controls.Add(splitContainer27);
            tabFilterRep.Location = new Point(4, 24);
            tabFilterRep.Margin = new Padding(4, 3, 4, 3);
            tabFilterRep.Name = "tabFilterRep";
            tabFilterRep.Padding = new Padding(6);
            tabFilterRep.Size = new Size(1362, 696);
            tabFilterRep.TabIndex = 4;
            tabFilterRep.Text = "Filter Report";
            tabFilterRep.UseVisualStyleBackColor = true;
            // 
            // splitContainer27
            // 
            splitContainer27.Dock = DockStyle.Fill;
            splitContainer27.FixedPanel = FixedPanel.Panel1;
            splitContainer27.IsSplitterFixed = true;
            splitContainer27.Location = new Point(6, 6);
            splitContainer27.Margin = new Padding(4, 3, 4, 3);
            splitContainer27.Name = "splitContainer27";
            // 
            // splitContainer27.Panel1
            // 
            splitContainer27.Panel1.Controls.Add(TVFilter);
            // 
            // splitContainer27.Panel2
            // 
            splitContainer27.Panel2.Controls.Add(xCalRep);
            splitContainer27.Panel2.Controls.Add(SPSCRep);
            splitContainer27.Size = new Size(1348, 682);
            splitContainer27.SplitterDistance = 233;
            splitContainer27.SplitterWidth = 5;
            splitContainer27.TabIndex = 278;
            // 
            // TVFilter
            // 
            TVFilter.Dock = DockStyle.Fill;
            TVFilter.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVFilter.HideSelection = false;
            TVFilter.Location = new Point(0, 0);
            TVFilter.Margin = new Padding(4, 3, 4, 3);
            TVFilter.Name = "TVFilter";
            TVFilter.Size = new Size(233, 682);
            TVFilter.TabIndex = 267;
            TVFilter.DrawNode += TV_DrawNode;
            TVFilter.AfterSelect += TVFilter_AfterSelect;
            TVFilter.NodeMouseDoubleClick += TVFilter_NodeMouseDoubleClick;
            // 
            // xCalRep
            // 
            xCalRep.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xCalRep.Location = new Point(545, 71);
            xCalRep.Margin = new Padding(10);
            xCalRep.Name = "xCalRep";
            xCalRep.TabIndex = 208;
            xCalRep.Visible = false;
            xCalRep.DateSelected += xCalShow_DateSelected;
            // 
            // SPSCRep
            // 
            SPSCRep.Dock = DockStyle.Fill;
            SPSCRep.Location = new Point(0, 0);
            SPSCRep.Margin = new Padding(4, 3, 4, 3);
            SPSCRep.Name = "SPSCRep";
            SPSCRep.Size = new Size(1110, 682);
            SPSCRep.TabIndex = 276;
            SPSCRep.PopupMenuShowing += SPSCShowBy_PopupMenuShowing;
            // 
            // tabWorkComplete
            // 
            tabWorkComplete.BorderStyle = BorderStyle.FixedSingle;
            tabWorkComplete.Controls.Add(splitContainer5);
            tabWorkComplete.Location = new Point(4, 24);
            tabWorkComplete.Margin = new Padding(4, 3, 4, 3);
            tabWorkComplete.Name = "tabWorkComplete";
            tabWorkComplete.Padding = new Padding(6);
            tabWorkComplete.Size = new Size(1362, 696);
            tabWorkComplete.TabIndex = 6;
            tabWorkComplete.Text = "Work Complete";
            tabWorkComplete.UseVisualStyleBackColor = true;
            // 
            // splitContainer5
            // 
            splitContainer5.BorderStyle = BorderStyle.FixedSingle;
            splitContainer5.Dock = DockStyle.Fill;
            splitContainer5.IsSplitterFixed = true;
            splitContainer5.Location = new Point(6, 6);
            splitContainer5.Margin = new Padding(4, 3, 4, 3);
            splitContainer5.Name = "splitContainer5";
            splitContainer5.Orientation = Orientation.Horizontal;
            // 
            // splitContainer5.Panel1
            // 
            splitContainer5.Panel1.Controls.Add(btnWCWriteFile);
            splitContainer5.Panel1.Controls.Add(btnWCReadFile);
            splitContainer5.Panel1.Controls.Add(btnWCCopyPrevMonth);
            splitContainer5.Panel1.Controls.Add(btnWCDelSelItem);
            splitContainer5.Panel1.Controls.Add(btnWCSave);
            splitContainer5.Panel1.Controls.Add(btnWCShowAll);
            splitContainer5.Panel1.Controls.Add(btnWCDeleteMonth);
            splitContainer5.Panel1.Controls.Add(btnWCStripChart);
            // 
            // splitContainer5.Panel2
            // 
            splitContainer5.Panel2.Controls.Add(splitContainer7);
            splitContainer5.Size = new Size(1348, 682);
            splitContainer5.SplitterDistance = 69;
            splitContainer5.SplitterWidth = 5;
            splitContainer5.TabIndex = 273;
            // 
            // btnWCWriteFile
            // 
            btnWCWriteFile.Location = new Point(379, 20);
            btnWCWriteFile.Margin = new Padding(4, 3, 4, 3);
            btnWCWriteFile.Name = "btnWCWriteFile";
            btnWCWriteFile.Size = new Size(118, 29);
            btnWCWriteFile.TabIndex = 281;
            btnWCWriteFile.Text = "Write File";
            btnWCWriteFile.UseVisualStyleBackColor = true;
            btnWCWriteFile.Click += btnWCWriteFile_Click;
            // 
            // btnWCReadFile
            // 
            btnWCReadFile.Location = new Point(254, 20);
            btnWCReadFile.Margin = new Padding(4, 3, 4, 3);
            btnWCReadFile.Name = "btnWCReadFile";
            btnWCReadFile.Size = new Size(118, 29);
            btnWCReadFile.TabIndex = 226;
            btnWCReadFile.Text = "Read File";
            btnWCReadFile.UseVisualStyleBackColor = true;
            btnWCReadFile.Click += btnWCReadFile_Click;
            // 
            // btnWCCopyPrevMonth
            // 
            btnWCCopyPrevMonth.Location = new Point(817, 20);
            btnWCCopyPrevMonth.Margin = new Padding(4, 3, 4, 3);
            btnWCCopyPrevMonth.Name = "btnWCCopyPrevMonth";
            btnWCCopyPrevMonth.Size = new Size(118, 29);
            btnWCCopyPrevMonth.TabIndex = 277;
            btnWCCopyPrevMonth.Text = "Copy Prev Month";
            btnWCCopyPrevMonth.UseVisualStyleBackColor = true;
            btnWCCopyPrevMonth.Click += btnWCCopyPrevMonth_Click;
            // 
            // btnWCDelSelItem
            // 
            btnWCDelSelItem.Location = new Point(660, 20);
            btnWCDelSelItem.Margin = new Padding(4, 3, 4, 3);
            btnWCDelSelItem.Name = "btnWCDelSelItem";
            btnWCDelSelItem.Size = new Size(149, 29);
            btnWCDelSelItem.TabIndex = 270;
            btnWCDelSelItem.Text = "Delete Month Sel Item";
            btnWCDelSelItem.UseVisualStyleBackColor = true;
            btnWCDelSelItem.Click += btnWCDelSelItem_Click;
            // 
            // btnWCSave
            // 
            btnWCSave.Location = new Point(6, 20);
            btnWCSave.Margin = new Padding(4, 3, 4, 3);
            btnWCSave.Name = "btnWCSave";
            btnWCSave.Size = new Size(118, 29);
            btnWCSave.TabIndex = 228;
            btnWCSave.Text = "Save";
            btnWCSave.UseVisualStyleBackColor = true;
            btnWCSave.Click += btnWCSave_Click;
            // 
            // btnWCShowAll
            // 
            btnWCShowAll.Location = new Point(130, 20);
            btnWCShowAll.Margin = new Padding(4, 3, 4, 3);
            btnWCShowAll.Name = "btnWCShowAll";
            btnWCShowAll.Size = new Size(118, 29);
            btnWCShowAll.TabIndex = 279;
            btnWCShowAll.Text = "Show All";
            btnWCShowAll.UseVisualStyleBackColor = true;
            btnWCShowAll.Click += btnWCShowAll_Click;
            // 
            // btnWCDeleteMonth
            // 
            btnWCDeleteMonth.Location = new Point(504, 20);
            btnWCDeleteMonth.Margin = new Padding(4, 3, 4, 3);
            btnWCDeleteMonth.Name = "btnWCDeleteMonth";
            btnWCDeleteMonth.Size = new Size(149, 29);
            btnWCDeleteMonth.TabIndex = 269;
            btnWCDeleteMonth.Text = "Delete Month All Items";
            btnWCDeleteMonth.UseVisualStyleBackColor = true;
            btnWCDeleteMonth.Click += btnWCDeleteMonth_Click;
            // 
            // btnWCStripChart
            // 
            btnWCStripChart.Location = new Point(1172, 23);
            btnWCStripChart.Margin = new Padding(4, 3, 4, 3);
            btnWCStripChart.Name = "btnWCStripChart";
            btnWCStripChart.Size = new Size(118, 29);
            btnWCStripChart.TabIndex = 276;
            btnWCStripChart.Text = "Strip Chart";
            btnWCStripChart.UseVisualStyleBackColor = true;
            btnWCStripChart.Click += btnWCStripChart_Click;
            // 
            // splitContainer7
            // 
            splitContainer7.Dock = DockStyle.Fill;
            splitContainer7.FixedPanel = FixedPanel.Panel1;
            splitContainer7.IsSplitterFixed = true;
            splitContainer7.Location = new Point(0, 0);
            splitContainer7.Margin = new Padding(4, 3, 4, 3);
            splitContainer7.Name = "splitContainer7";
            // 
            // splitContainer7.Panel1
            // 
            splitContainer7.Panel1.Controls.Add(TVWCMonth);
            splitContainer7.Panel1.Controls.Add(label13);
            // 
            // splitContainer7.Panel2
            // 
            splitContainer7.Panel2.Controls.Add(splitContainer6);
            splitContainer7.Size = new Size(1346, 606);
            splitContainer7.SplitterDistance = 233;
            splitContainer7.SplitterWidth = 5;
            splitContainer7.TabIndex = 0;
            // 
            // TVWCMonth
            // 
            TVWCMonth.Dock = DockStyle.Fill;
            TVWCMonth.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVWCMonth.HideSelection = false;
            TVWCMonth.Location = new Point(0, 32);
            TVWCMonth.Margin = new Padding(4, 3, 4, 3);
            TVWCMonth.Name = "TVWCMonth";
            TVWCMonth.Size = new Size(233, 574);
            TVWCMonth.TabIndex = 265;
            TVWCMonth.DrawNode += TV_DrawNode;
            TVWCMonth.AfterSelect += TVWCMonth_AfterSelect;
            TVWCMonth.NodeMouseDoubleClick += TVWCMonth_NodeMouseDoubleClick;
            // 
            // label13
            // 
            label13.BorderStyle = BorderStyle.FixedSingle;
            label13.Dock = DockStyle.Top;
            label13.Location = new Point(0, 0);
            label13.Margin = new Padding(4, 0, 4, 0);
            label13.Name = "label13";
            label13.Padding = new Padding(6);
            label13.Size = new Size(233, 32);
            label13.TabIndex = 277;
            label13.Text = "Months (Till End)";
            // 
            // splitContainer6
            // 
            splitContainer6.BorderStyle = BorderStyle.FixedSingle;
            splitContainer6.Dock = DockStyle.Fill;
            splitContainer6.FixedPanel = FixedPanel.Panel1;
            splitContainer6.IsSplitterFixed = true;
            splitContainer6.Location = new Point(0, 0);
            splitContainer6.Margin = new Padding(4, 3, 4, 3);
            splitContainer6.Name = "splitContainer6";
            // 
            // splitContainer6.Panel1
            // 
            splitContainer6.Panel1.Controls.Add(TVWCItem);
            splitContainer6.Panel1.Controls.Add(lblWcItems);
            // 
            // splitContainer6.Panel2
            // 
            splitContainer6.Panel2.Controls.Add(SPSCWC);
            splitContainer6.Size = new Size(1108, 606);
            splitContainer6.SplitterDistance = 350;
            splitContainer6.SplitterWidth = 5;
            splitContainer6.TabIndex = 276;
            // 
            // TVWCItem
            // 
            TVWCItem.Dock = DockStyle.Fill;
            TVWCItem.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVWCItem.HideSelection = false;
            TVWCItem.Location = new Point(0, 32);
            TVWCItem.Margin = new Padding(4, 3, 4, 3);
            TVWCItem.Name = "TVWCItem";
            TVWCItem.Size = new Size(348, 572);
            TVWCItem.TabIndex = 266;
            TVWCItem.DrawNode += TV_DrawNode;
            TVWCItem.AfterSelect += TVWCItem_AfterSelect;
            // 
            // lblWcItems
            // 
            lblWcItems.BorderStyle = BorderStyle.FixedSingle;
            lblWcItems.Dock = DockStyle.Top;
            lblWcItems.Location = new Point(0, 0);
            lblWcItems.Margin = new Padding(4, 0, 4, 0);
            lblWcItems.Name = "lblWcItems";
            lblWcItems.Padding = new Padding(6);
            lblWcItems.Size = new Size(348, 32);
            lblWcItems.TabIndex = 277;
            lblWcItems.Text = "WorkFront-Items";
            // 
            // SPSCWC
            // 
            SPSCWC.Dock = DockStyle.Fill;
            SPSCWC.Location = new Point(0, 0);
            SPSCWC.Margin = new Padding(4, 3, 4, 3);
            SPSCWC.Name = "SPSCWC";
            SPSCWC.Size = new Size(751, 604);
            SPSCWC.TabIndex = 0;
            SPSCWC.Text = "spreadsheetControl1";
            SPSCWC.PopupMenuShowing += SPSCWC_PopupMenuShowing;
            SPSCWC.MouseClick += SPSCWC_MouseClick;
            // 
            // tabReConciliation
            // 
            tabReConciliation.BorderStyle = BorderStyle.FixedSingle;
            tabReConciliation.Controls.Add(splitContainer16);
            tabReConciliation.Location = new Point(4, 24);
            tabReConciliation.Margin = new Padding(4, 3, 4, 3);
            tabReConciliation.Name = "tabReConciliation";
            tabReConciliation.Padding = new Padding(6);
            tabReConciliation.Size = new Size(1362, 696);
            tabReConciliation.TabIndex = 5;
            tabReConciliation.Text = "ReConciliation";
            tabReConciliation.UseVisualStyleBackColor = true;
            // 
            // splitContainer16
            // 
            splitContainer16.BorderStyle = BorderStyle.FixedSingle;
            splitContainer16.Dock = DockStyle.Fill;
            splitContainer16.Location = new Point(6, 6);
            splitContainer16.Margin = new Padding(4, 3, 4, 3);
            splitContainer16.Name = "splitContainer16";
            splitContainer16.Orientation = Orientation.Horizontal;
            // 
            // splitContainer16.Panel1
            // 
            splitContainer16.Panel1.Controls.Add(btnReConSIAllWF);
            splitContainer16.Panel1.Controls.Add(btnReConStripChartSISWF);
            // 
            // splitContainer16.Panel2
            // 
            splitContainer16.Panel2.Controls.Add(splitContainer17);
            splitContainer16.Size = new Size(1348, 682);
            splitContainer16.SplitterDistance = 66;
            splitContainer16.SplitterWidth = 5;
            splitContainer16.TabIndex = 278;
            // 
            // btnReConSIAllWF
            // 
            btnReConSIAllWF.Location = new Point(413, 27);
            btnReConSIAllWF.Margin = new Padding(4, 3, 4, 3);
            btnReConSIAllWF.Name = "btnReConSIAllWF";
            btnReConSIAllWF.Size = new Size(173, 29);
            btnReConSIAllWF.TabIndex = 273;
            btnReConSIAllWF.Text = "ReCon";
            btnReConSIAllWF.UseVisualStyleBackColor = true;
            btnReConSIAllWF.Click += btnReConSIAllWF_Click;
            // 
            // btnReConStripChartSISWF
            // 
            btnReConStripChartSISWF.Location = new Point(593, 27);
            btnReConStripChartSISWF.Margin = new Padding(4, 3, 4, 3);
            btnReConStripChartSISWF.Name = "btnReConStripChartSISWF";
            btnReConStripChartSISWF.Size = new Size(173, 29);
            btnReConStripChartSISWF.TabIndex = 218;
            btnReConStripChartSISWF.Text = "StripChart";
            btnReConStripChartSISWF.UseVisualStyleBackColor = true;
            btnReConStripChartSISWF.Click += btnReConStripChartSISWF_Click;
            // 
            // splitContainer17
            // 
            splitContainer17.BorderStyle = BorderStyle.FixedSingle;
            splitContainer17.Dock = DockStyle.Fill;
            splitContainer17.FixedPanel = FixedPanel.Panel1;
            splitContainer17.IsSplitterFixed = true;
            splitContainer17.Location = new Point(0, 0);
            splitContainer17.Margin = new Padding(4, 3, 4, 3);
            splitContainer17.Name = "splitContainer17";
            // 
            // splitContainer17.Panel1
            // 
            splitContainer17.Panel1.Controls.Add(TVReConMonths);
            splitContainer17.Panel1.Controls.Add(label33);
            // 
            // splitContainer17.Panel2
            // 
            splitContainer17.Panel2.Controls.Add(splitContainer18);
            splitContainer17.Size = new Size(1348, 611);
            splitContainer17.SplitterDistance = 233;
            splitContainer17.SplitterWidth = 5;
            splitContainer17.TabIndex = 0;
            // 
            // TVReConMonths
            // 
            TVReConMonths.Dock = DockStyle.Fill;
            TVReConMonths.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVReConMonths.HideSelection = false;
            TVReConMonths.Location = new Point(0, 32);
            TVReConMonths.Margin = new Padding(4, 3, 4, 3);
            TVReConMonths.Name = "TVReConMonths";
            TVReConMonths.Size = new Size(231, 577);
            TVReConMonths.TabIndex = 266;
            TVReConMonths.DrawNode += TV_DrawNode;
            TVReConMonths.AfterSelect += TVReConMonths_AfterSelect;
            // 
            // label33
            // 
            label33.BorderStyle = BorderStyle.FixedSingle;
            label33.Dock = DockStyle.Top;
            label33.Location = new Point(0, 0);
            label33.Margin = new Padding(4, 0, 4, 0);
            label33.Name = "label33";
            label33.Padding = new Padding(6);
            label33.Size = new Size(231, 32);
            label33.TabIndex = 277;
            label33.Text = "Months (Work-Complete)";
            // 
            // splitContainer18
            // 
            splitContainer18.BorderStyle = BorderStyle.FixedSingle;
            splitContainer18.Dock = DockStyle.Fill;
            splitContainer18.FixedPanel = FixedPanel.Panel1;
            splitContainer18.IsSplitterFixed = true;
            splitContainer18.Location = new Point(0, 0);
            splitContainer18.Margin = new Padding(4, 3, 4, 3);
            splitContainer18.Name = "splitContainer18";
            // 
            // splitContainer18.Panel1
            // 
            splitContainer18.Panel1.Controls.Add(TVReConItems);
            splitContainer18.Panel1.Controls.Add(label34);
            // 
            // splitContainer18.Panel2
            // 
            splitContainer18.Panel2.Controls.Add(SPSCReCon);
            splitContainer18.Size = new Size(1110, 611);
            splitContainer18.SplitterDistance = 350;
            splitContainer18.SplitterWidth = 5;
            splitContainer18.TabIndex = 0;
            // 
            // TVReConItems
            // 
            TVReConItems.Dock = DockStyle.Fill;
            TVReConItems.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVReConItems.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVReConItems.FullRowSelect = true;
            TVReConItems.HideSelection = false;
            TVReConItems.Location = new Point(0, 32);
            TVReConItems.Margin = new Padding(4, 3, 4, 3);
            TVReConItems.Name = "TVReConItems";
            TVReConItems.Size = new Size(348, 577);
            TVReConItems.TabIndex = 220;
            TVReConItems.DrawNode += TV_DrawNode;
            TVReConItems.AfterSelect += TVItems_AfterSelect;
            // 
            // label34
            // 
            label34.BorderStyle = BorderStyle.FixedSingle;
            label34.Dock = DockStyle.Top;
            label34.Location = new Point(0, 0);
            label34.Margin = new Padding(4, 0, 4, 0);
            label34.Name = "label34";
            label34.Padding = new Padding(6);
            label34.Size = new Size(348, 32);
            label34.TabIndex = 278;
            label34.Text = "WF-Items (DPR)";
            // 
            // SPSCReCon
            // 
            SPSCReCon.Dock = DockStyle.Fill;
            SPSCReCon.Location = new Point(0, 0);
            SPSCReCon.Margin = new Padding(4, 3, 4, 3);
            SPSCReCon.Name = "SPSCReCon";
            SPSCReCon.Size = new Size(753, 609);
            SPSCReCon.TabIndex = 277;
            SPSCReCon.Text = "spreadsheetControl1";
            SPSCReCon.PopupMenuShowing += SPSCReCon_PopupMenuShowing;
            // 
            // tabIVDPR
            // 
            tabIVDPR.BorderStyle = BorderStyle.FixedSingle;
            tabIVDPR.Controls.Add(splitContainer3);
            tabIVDPR.Location = new Point(4, 24);
            tabIVDPR.Margin = new Padding(4, 3, 4, 3);
            tabIVDPR.Name = "tabIVDPR";
            tabIVDPR.Padding = new Padding(6);
            tabIVDPR.Size = new Size(1362, 696);
            tabIVDPR.TabIndex = 9;
            tabIVDPR.Text = "InValid DPR";
            tabIVDPR.UseVisualStyleBackColor = true;
            // 
            // splitContainer3
            // 
            splitContainer3.BorderStyle = BorderStyle.FixedSingle;
            splitContainer3.Dock = DockStyle.Fill;
            splitContainer3.Location = new Point(6, 6);
            splitContainer3.Margin = new Padding(4, 3, 4, 3);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Orientation = Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(btnInValidWFItem);
            splitContainer3.Panel1.Controls.Add(btnInValDel);
            splitContainer3.Panel1.Controls.Add(btnShowInValid);
            splitContainer3.Panel1.Controls.Add(label18);
            splitContainer3.Panel1.Controls.Add(lblInValidDPR);
            splitContainer3.Panel1.Controls.Add(lblInValidMonth);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(SpShIV);
            splitContainer3.Size = new Size(1348, 682);
            splitContainer3.SplitterDistance = 74;
            splitContainer3.SplitterWidth = 5;
            splitContainer3.TabIndex = 274;
            // 
            // btnInValidWFItem
            // 
            btnInValidWFItem.Location = new Point(822, 30);
            btnInValidWFItem.Margin = new Padding(4, 3, 4, 3);
            btnInValidWFItem.Name = "btnInValidWFItem";
            btnInValidWFItem.Size = new Size(174, 29);
            btnInValidWFItem.TabIndex = 284;
            btnInValidWFItem.Text = "InValid WF - Item";
            btnInValidWFItem.UseVisualStyleBackColor = true;
            btnInValidWFItem.Click += btnInValidWFItem_Click;
            // 
            // btnInValDel
            // 
            btnInValDel.Location = new Point(1003, 30);
            btnInValDel.Margin = new Padding(4, 3, 4, 3);
            btnInValDel.Name = "btnInValDel";
            btnInValDel.Size = new Size(174, 29);
            btnInValDel.TabIndex = 283;
            btnInValDel.Text = "Delete InValid";
            btnInValDel.UseVisualStyleBackColor = true;
            btnInValDel.Click += btnInValDel_Click;
            // 
            // btnShowInValid
            // 
            btnShowInValid.Location = new Point(642, 30);
            btnShowInValid.Margin = new Padding(4, 3, 4, 3);
            btnShowInValid.Name = "btnShowInValid";
            btnShowInValid.Size = new Size(174, 29);
            btnShowInValid.TabIndex = 278;
            btnShowInValid.Text = "Validate";
            btnShowInValid.UseVisualStyleBackColor = true;
            btnShowInValid.Click += btnShowInValid_Click;
            // 
            // label18
            // 
            label18.AutoSize = true;
            label18.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label18.Location = new Point(150, 9);
            label18.Margin = new Padding(4, 0, 4, 0);
            label18.Name = "label18";
            label18.Size = new Size(93, 16);
            label18.TabIndex = 282;
            label18.Text = "Achived Phase";
            label18.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // lblInValidDPR
            // 
            lblInValidDPR.BorderStyle = BorderStyle.FixedSingle;
            lblInValidDPR.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblInValidDPR.Location = new Point(147, 30);
            lblInValidDPR.Margin = new Padding(4, 0, 4, 0);
            lblInValidDPR.Name = "lblInValidDPR";
            lblInValidDPR.Size = new Size(240, 29);
            lblInValidDPR.TabIndex = 281;
            lblInValidDPR.TextAlign = ContentAlignment.MiddleLeft;
            lblInValidDPR.Click += lblInValidDPR_Click;
            // 
            // lblInValidMonth
            // 
            lblInValidMonth.AutoSize = true;
            lblInValidMonth.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblInValidMonth.Location = new Point(26, 30);
            lblInValidMonth.Margin = new Padding(4, 0, 4, 0);
            lblInValidMonth.Name = "lblInValidMonth";
            lblInValidMonth.Size = new Size(43, 16);
            lblInValidMonth.TabIndex = 272;
            lblInValidMonth.Text = "Month";
            lblInValidMonth.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // SpShIV
            // 
            SpShIV.Dock = DockStyle.Fill;
            SpShIV.Location = new Point(0, 0);
            SpShIV.Margin = new Padding(4, 3, 4, 3);
            SpShIV.Name = "SpShIV";
            SpShIV.Size = new Size(1346, 601);
            SpShIV.TabIndex = 273;
            SpShIV.Text = "spreadsheetControl1";
            SpShIV.PopupMenuShowing += SSCInValidItemWF_PopupMenuShowing;
            // 
            // tabUserData
            // 
            tabUserData.BorderStyle = BorderStyle.FixedSingle;
            tabUserData.Controls.Add(splitContainer21);
            tabUserData.Location = new Point(4, 24);
            tabUserData.Margin = new Padding(4, 3, 4, 3);
            tabUserData.Name = "tabUserData";
            tabUserData.Padding = new Padding(6);
            tabUserData.Size = new Size(1362, 696);
            tabUserData.TabIndex = 15;
            tabUserData.Text = "User Data";
            tabUserData.UseVisualStyleBackColor = true;
            // 
            // splitContainer21
            // 
            splitContainer21.BorderStyle = BorderStyle.FixedSingle;
            splitContainer21.Dock = DockStyle.Fill;
            splitContainer21.Location = new Point(6, 6);
            splitContainer21.Margin = new Padding(4, 3, 4, 3);
            splitContainer21.Name = "splitContainer21";
            splitContainer21.Orientation = Orientation.Horizontal;
            // 
            // splitContainer21.Panel1
            // 
            splitContainer21.Panel1.Controls.Add(splitContainer23);
            // 
            // splitContainer21.Panel2
            // 
            splitContainer21.Panel2.Controls.Add(splitContainer22);
            splitContainer21.Size = new Size(1348, 682);
            splitContainer21.SplitterDistance = 65;
            splitContainer21.SplitterWidth = 5;
            splitContainer21.TabIndex = 2;
            // 
            // splitContainer23
            // 
            splitContainer23.BorderStyle = BorderStyle.FixedSingle;
            splitContainer23.Dock = DockStyle.Fill;
            splitContainer23.FixedPanel = FixedPanel.Panel1;
            splitContainer23.IsSplitterFixed = true;
            splitContainer23.Location = new Point(0, 0);
            splitContainer23.Margin = new Padding(4, 3, 4, 3);
            splitContainer23.Name = "splitContainer23";
            // 
            // splitContainer23.Panel1
            // 
            splitContainer23.Panel1.Controls.Add(btnUserDataDatePre);
            splitContainer23.Panel1.Controls.Add(txtUserDataDate);
            splitContainer23.Panel1.Controls.Add(btnRepUserDateNext);
            // 
            // splitContainer23.Panel2
            // 
            splitContainer23.Panel2.Controls.Add(splitContainer24);
            splitContainer23.Size = new Size(1348, 65);
            splitContainer23.SplitterDistance = 350;
            splitContainer23.SplitterWidth = 5;
            splitContainer23.TabIndex = 232;
            // 
            // btnUserDataDatePre
            // 
            btnUserDataDatePre.Location = new Point(40, 17);
            btnUserDataDatePre.Margin = new Padding(4, 3, 4, 3);
            btnUserDataDatePre.Name = "btnUserDataDatePre";
            btnUserDataDatePre.Size = new Size(43, 28);
            btnUserDataDatePre.TabIndex = 209;
            btnUserDataDatePre.Text = "<";
            btnUserDataDatePre.UseVisualStyleBackColor = true;
            btnUserDataDatePre.Click += btnUserDataDatePre_Click;
            // 
            // txtUserDataDate
            // 
            txtUserDataDate.Location = new Point(90, 21);
            txtUserDataDate.Margin = new Padding(4, 3, 4, 3);
            txtUserDataDate.Name = "txtUserDataDate";
            txtUserDataDate.Size = new Size(107, 23);
            txtUserDataDate.TabIndex = 215;
            txtUserDataDate.TextAlign = HorizontalAlignment.Center;
            txtUserDataDate.TextChanged += txtUserDataDate_TextChanged;
            txtUserDataDate.DoubleClick += txtUserDataDate_DoubleClick;
            // 
            // btnRepUserDateNext
            // 
            btnRepUserDateNext.Location = new Point(204, 18);
            btnRepUserDateNext.Margin = new Padding(4, 3, 4, 3);
            btnRepUserDateNext.Name = "btnRepUserDateNext";
            btnRepUserDateNext.Size = new Size(43, 28);
            btnRepUserDateNext.TabIndex = 211;
            btnRepUserDateNext.Text = ">";
            btnRepUserDateNext.UseVisualStyleBackColor = true;
            btnRepUserDateNext.Click += btnUserDataDateNext_Click;
            // 
            // splitContainer24
            // 
            splitContainer24.BorderStyle = BorderStyle.FixedSingle;
            splitContainer24.Dock = DockStyle.Fill;
            splitContainer24.FixedPanel = FixedPanel.Panel1;
            splitContainer24.IsSplitterFixed = true;
            splitContainer24.Location = new Point(0, 0);
            splitContainer24.Margin = new Padding(4, 3, 4, 3);
            splitContainer24.Name = "splitContainer24";
            // 
            // splitContainer24.Panel1
            // 
            splitContainer24.Panel1.Controls.Add(rbtnUserDataDay);
            splitContainer24.Panel1.Controls.Add(rbtnUserDataAll);
            splitContainer24.Panel1.Controls.Add(rbtnUserDataMonth);
            // 
            // splitContainer24.Panel2
            // 
            splitContainer24.Panel2.Controls.Add(btnUserDataShow);
            splitContainer24.Size = new Size(993, 65);
            splitContainer24.SplitterDistance = 373;
            splitContainer24.SplitterWidth = 5;
            splitContainer24.TabIndex = 232;
            // 
            // rbtnUserDataDay
            // 
            rbtnUserDataDay.AutoSize = true;
            rbtnUserDataDay.Checked = true;
            rbtnUserDataDay.Location = new Point(24, 23);
            rbtnUserDataDay.Margin = new Padding(4, 3, 4, 3);
            rbtnUserDataDay.Name = "rbtnUserDataDay";
            rbtnUserDataDay.Size = new Size(45, 19);
            rbtnUserDataDay.TabIndex = 229;
            rbtnUserDataDay.TabStop = true;
            rbtnUserDataDay.Text = "Day";
            rbtnUserDataDay.UseVisualStyleBackColor = true;
            rbtnUserDataDay.Click += rbtnUserDataDay_Click;
            // 
            // rbtnUserDataAll
            // 
            rbtnUserDataAll.AutoSize = true;
            rbtnUserDataAll.Location = new Point(183, 23);
            rbtnUserDataAll.Margin = new Padding(4, 3, 4, 3);
            rbtnUserDataAll.Name = "rbtnUserDataAll";
            rbtnUserDataAll.Size = new Size(39, 19);
            rbtnUserDataAll.TabIndex = 231;
            rbtnUserDataAll.Text = "All";
            rbtnUserDataAll.UseVisualStyleBackColor = true;
            rbtnUserDataAll.Click += rbtnUserDataAll_Click;
            // 
            // rbtnUserDataMonth
            // 
            rbtnUserDataMonth.AutoSize = true;
            rbtnUserDataMonth.Location = new Point(98, 23);
            rbtnUserDataMonth.Margin = new Padding(4, 3, 4, 3);
            rbtnUserDataMonth.Name = "rbtnUserDataMonth";
            rbtnUserDataMonth.Size = new Size(61, 19);
            rbtnUserDataMonth.TabIndex = 230;
            rbtnUserDataMonth.Text = "Month";
            rbtnUserDataMonth.UseVisualStyleBackColor = true;
            rbtnUserDataMonth.Click += rbtnUserDataMonth_Click;
            // 
            // btnUserDataShow
            // 
            btnUserDataShow.Location = new Point(43, 18);
            btnUserDataShow.Margin = new Padding(4, 3, 4, 3);
            btnUserDataShow.Name = "btnUserDataShow";
            btnUserDataShow.Size = new Size(117, 29);
            btnUserDataShow.TabIndex = 214;
            btnUserDataShow.Text = "Show";
            btnUserDataShow.UseVisualStyleBackColor = true;
            btnUserDataShow.Click += btnUserDataShow_Click;
            // 
            // splitContainer22
            // 
            splitContainer22.BorderStyle = BorderStyle.FixedSingle;
            splitContainer22.Dock = DockStyle.Fill;
            splitContainer22.FixedPanel = FixedPanel.Panel1;
            splitContainer22.IsSplitterFixed = true;
            splitContainer22.Location = new Point(0, 0);
            splitContainer22.Margin = new Padding(4, 3, 4, 3);
            splitContainer22.Name = "splitContainer22";
            // 
            // splitContainer22.Panel1
            // 
            splitContainer22.Panel1.Controls.Add(xUserDataCalender);
            splitContainer22.Panel1.Controls.Add(TVUserData);
            splitContainer22.Panel1.Controls.Add(label4);
            // 
            // splitContainer22.Panel2
            // 
            splitContainer22.Panel2.Controls.Add(SpShUserData);
            splitContainer22.Size = new Size(1348, 612);
            splitContainer22.SplitterDistance = 350;
            splitContainer22.SplitterWidth = 5;
            splitContainer22.TabIndex = 214;
            // 
            // xUserDataCalender
            // 
            xUserDataCalender.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xUserDataCalender.Location = new Point(24, 43);
            xUserDataCalender.Margin = new Padding(10);
            xUserDataCalender.Name = "xUserDataCalender";
            xUserDataCalender.TabIndex = 213;
            xUserDataCalender.Visible = false;
            xUserDataCalender.DateSelected += xUserDataCalender_DateSelected;
            // 
            // TVUserData
            // 
            TVUserData.Dock = DockStyle.Fill;
            TVUserData.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVUserData.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVUserData.FullRowSelect = true;
            TVUserData.HideSelection = false;
            TVUserData.Location = new Point(0, 32);
            TVUserData.Margin = new Padding(4, 3, 4, 3);
            TVUserData.Name = "TVUserData";
            TVUserData.Size = new Size(348, 578);
            TVUserData.TabIndex = 278;
            TVUserData.DrawNode += TV_DrawNode;
            TVUserData.AfterSelect += TVUserData_AfterSelect;
            // 
            // label4
            // 
            label4.BorderStyle = BorderStyle.FixedSingle;
            label4.Dock = DockStyle.Top;
            label4.Location = new Point(0, 0);
            label4.Margin = new Padding(4, 0, 4, 0);
            label4.Name = "label4";
            label4.Padding = new Padding(6);
            label4.Size = new Size(348, 32);
            label4.TabIndex = 279;
            label4.Text = "User Names";
            // 
            // SpShUserData
            // 
            SpShUserData.Dock = DockStyle.Fill;
            SpShUserData.Location = new Point(0, 0);
            SpShUserData.Margin = new Padding(4, 3, 4, 3);
            SpShUserData.Name = "SpShUserData";
            SpShUserData.Size = new Size(991, 610);
            SpShUserData.TabIndex = 206;
            SpShUserData.PopupMenuShowing += SpShUserData_PopupMenuShowing;
            // 
            // tabImages
            // 
            tabImages.BorderStyle = BorderStyle.FixedSingle;
            tabImages.Controls.Add(splitContainer2);
            tabImages.Location = new Point(4, 24);
            tabImages.Margin = new Padding(4, 3, 4, 3);
            tabImages.Name = "tabImages";
            tabImages.Padding = new Padding(6);
            tabImages.Size = new Size(1362, 696);
            tabImages.TabIndex = 16;
            tabImages.Text = "Images";
            tabImages.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            splitContainer2.BorderStyle = BorderStyle.FixedSingle;
            splitContainer2.Dock = DockStyle.Fill;
            splitContainer2.Location = new Point(6, 6);
            splitContainer2.Margin = new Padding(4, 3, 4, 3);
            splitContainer2.Name = "splitContainer2";
            splitContainer2.Orientation = Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            splitContainer2.Panel1.Controls.Add(splitContainer4);
            // 
            // splitContainer2.Panel2
            // 
            splitContainer2.Panel2.Controls.Add(splitContainer25);
            splitContainer2.Size = new Size(1348, 682);
            splitContainer2.SplitterDistance = 62;
            splitContainer2.SplitterWidth = 5;
            splitContainer2.TabIndex = 3;
            // 
            // splitContainer4
            // 
            splitContainer4.BorderStyle = BorderStyle.FixedSingle;
            splitContainer4.Dock = DockStyle.Fill;
            splitContainer4.FixedPanel = FixedPanel.Panel1;
            splitContainer4.IsSplitterFixed = true;
            splitContainer4.Location = new Point(0, 0);
            splitContainer4.Margin = new Padding(4, 3, 4, 3);
            splitContainer4.Name = "splitContainer4";
            // 
            // splitContainer4.Panel1
            // 
            splitContainer4.Panel1.Controls.Add(btnImagesDatePre);
            splitContainer4.Panel1.Controls.Add(txtImagesDate);
            splitContainer4.Panel1.Controls.Add(btnImagesDateNext);
            // 
            // splitContainer4.Panel2
            // 
            splitContainer4.Panel2.Controls.Add(splitContainer15);
            splitContainer4.Size = new Size(1348, 62);
            splitContainer4.SplitterDistance = 350;
            splitContainer4.SplitterWidth = 5;
            splitContainer4.TabIndex = 232;
            // 
            // btnImagesDatePre
            // 
            btnImagesDatePre.Location = new Point(40, 17);
            btnImagesDatePre.Margin = new Padding(4, 3, 4, 3);
            btnImagesDatePre.Name = "btnImagesDatePre";
            btnImagesDatePre.Size = new Size(43, 28);
            btnImagesDatePre.TabIndex = 209;
            btnImagesDatePre.Text = "<";
            btnImagesDatePre.UseVisualStyleBackColor = true;
            btnImagesDatePre.Click += btnImagesDatePre_Click;
            // 
            // txtImagesDate
            // 
            txtImagesDate.Location = new Point(90, 21);
            txtImagesDate.Margin = new Padding(4, 3, 4, 3);
            txtImagesDate.Name = "txtImagesDate";
            txtImagesDate.Size = new Size(107, 23);
            txtImagesDate.TabIndex = 215;
            txtImagesDate.TextAlign = HorizontalAlignment.Center;
            txtImagesDate.DoubleClick += txtImagesDate_DoubleClick;
            // 
            // btnImagesDateNext
            // 
            btnImagesDateNext.Location = new Point(204, 18);
            btnImagesDateNext.Margin = new Padding(4, 3, 4, 3);
            btnImagesDateNext.Name = "btnImagesDateNext";
            btnImagesDateNext.Size = new Size(43, 28);
            btnImagesDateNext.TabIndex = 211;
            btnImagesDateNext.Text = ">";
            btnImagesDateNext.UseVisualStyleBackColor = true;
            btnImagesDateNext.Click += btnImagesDateNext_Click;
            // 
            // splitContainer15
            // 
            splitContainer15.BorderStyle = BorderStyle.FixedSingle;
            splitContainer15.FixedPanel = FixedPanel.Panel1;
            splitContainer15.IsSplitterFixed = true;
            splitContainer15.Location = new Point(0, 0);
            splitContainer15.Margin = new Padding(4, 3, 4, 3);
            splitContainer15.Name = "splitContainer15";
            // 
            // splitContainer15.Panel1
            // 
            splitContainer15.Panel1.Controls.Add(rbtnImagesDay);
            splitContainer15.Panel1.Controls.Add(rbtnImagesAll);
            splitContainer15.Panel1.Controls.Add(rbtnImagesMonth);
            // 
            // splitContainer15.Panel2
            // 
            splitContainer15.Panel2.Controls.Add(btnImagesOpen);
            splitContainer15.Panel2.Controls.Add(chkImagesSaveToLocal);
            splitContainer15.Panel2.Controls.Add(btnImagesShow);
            splitContainer15.Panel2.Paint += splitContainer15_Panel2_Paint;
            splitContainer15.Size = new Size(1122, 66);
            splitContainer15.SplitterDistance = 373;
            splitContainer15.SplitterWidth = 5;
            splitContainer15.TabIndex = 232;
            // 
            // rbtnImagesDay
            // 
            rbtnImagesDay.AutoSize = true;
            rbtnImagesDay.Checked = true;
            rbtnImagesDay.Location = new Point(24, 23);
            rbtnImagesDay.Margin = new Padding(4, 3, 4, 3);
            rbtnImagesDay.Name = "rbtnImagesDay";
            rbtnImagesDay.Size = new Size(45, 19);
            rbtnImagesDay.TabIndex = 229;
            rbtnImagesDay.TabStop = true;
            rbtnImagesDay.Text = "Day";
            rbtnImagesDay.UseVisualStyleBackColor = true;
            // 
            // rbtnImagesAll
            // 
            rbtnImagesAll.AutoSize = true;
            rbtnImagesAll.Location = new Point(183, 23);
            rbtnImagesAll.Margin = new Padding(4, 3, 4, 3);
            rbtnImagesAll.Name = "rbtnImagesAll";
            rbtnImagesAll.Size = new Size(39, 19);
            rbtnImagesAll.TabIndex = 231;
            rbtnImagesAll.Text = "All";
            rbtnImagesAll.UseVisualStyleBackColor = true;
            // 
            // rbtnImagesMonth
            // 
            rbtnImagesMonth.AutoSize = true;
            rbtnImagesMonth.Location = new Point(98, 23);
            rbtnImagesMonth.Margin = new Padding(4, 3, 4, 3);
            rbtnImagesMonth.Name = "rbtnImagesMonth";
            rbtnImagesMonth.Size = new Size(61, 19);
            rbtnImagesMonth.TabIndex = 230;
            rbtnImagesMonth.Text = "Month";
            rbtnImagesMonth.UseVisualStyleBackColor = true;
            // 
            // btnImagesOpen
            // 
            btnImagesOpen.Location = new Point(355, 17);
            btnImagesOpen.Margin = new Padding(4, 3, 4, 3);
            btnImagesOpen.Name = "btnImagesOpen";
            btnImagesOpen.Size = new Size(117, 29);
            btnImagesOpen.TabIndex = 255;
            btnImagesOpen.Text = "Open Local";
            btnImagesOpen.UseVisualStyleBackColor = true;
            btnImagesOpen.Click += btnImagesOpen_Click;
            // 
            // chkImagesSaveToLocal
            // 
            chkImagesSaveToLocal.AutoSize = true;
            chkImagesSaveToLocal.Location = new Point(175, 22);
            chkImagesSaveToLocal.Margin = new Padding(4, 3, 4, 3);
            chkImagesSaveToLocal.Name = "chkImagesSaveToLocal";
            chkImagesSaveToLocal.Size = new Size(132, 19);
            chkImagesSaveToLocal.TabIndex = 217;
            chkImagesSaveToLocal.Text = "Save To Local Folder";
            chkImagesSaveToLocal.UseVisualStyleBackColor = true;
            chkImagesSaveToLocal.CheckedChanged += chkImagesSaveToLocal_CheckedChanged;
            // 
            // btnImagesShow
            // 
            btnImagesShow.Location = new Point(43, 18);
            btnImagesShow.Margin = new Padding(4, 3, 4, 3);
            btnImagesShow.Name = "btnImagesShow";
            btnImagesShow.Size = new Size(117, 29);
            btnImagesShow.TabIndex = 214;
            btnImagesShow.Text = "Show";
            btnImagesShow.UseVisualStyleBackColor = true;
            btnImagesShow.Click += btnImagesShow_Click;
            // 
            // splitContainer25
            // 
            splitContainer25.BorderStyle = BorderStyle.FixedSingle;
            splitContainer25.Dock = DockStyle.Fill;
            splitContainer25.FixedPanel = FixedPanel.Panel1;
            splitContainer25.IsSplitterFixed = true;
            splitContainer25.Location = new Point(0, 0);
            splitContainer25.Margin = new Padding(4, 3, 4, 3);
            splitContainer25.Name = "splitContainer25";
            // 
            // splitContainer25.Panel1
            // 
            splitContainer25.Panel1.Controls.Add(xCalImages);
            splitContainer25.Panel1.Controls.Add(TVImagesSelection);
            splitContainer25.Panel1.Controls.Add(label2);
            // 
            // splitContainer25.Panel2
            // 
            splitContainer25.Panel2.Controls.Add(splitContainer26);
            splitContainer25.Size = new Size(1348, 615);
            splitContainer25.SplitterDistance = 350;
            splitContainer25.SplitterWidth = 5;
            splitContainer25.TabIndex = 214;
            // 
            // xCalImages
            // 
            xCalImages.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xCalImages.Location = new Point(40, 72);
            xCalImages.Margin = new Padding(10);
            xCalImages.Name = "xCalImages";
            xCalImages.TabIndex = 213;
            xCalImages.Visible = false;
            xCalImages.DateChanged += xCalImages_DateChanged;
            xCalImages.DateSelected += xCalImages_DateSelected;
            // 
            // TVImagesSelection
            // 
            TVImagesSelection.Dock = DockStyle.Fill;
            TVImagesSelection.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVImagesSelection.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            TVImagesSelection.FullRowSelect = true;
            TVImagesSelection.HideSelection = false;
            TVImagesSelection.Location = new Point(0, 32);
            TVImagesSelection.Margin = new Padding(4, 3, 4, 3);
            TVImagesSelection.Name = "TVImagesSelection";
            TVImagesSelection.Size = new Size(348, 581);
            TVImagesSelection.TabIndex = 278;
            TVImagesSelection.DrawNode += TV_DrawNode;
            TVImagesSelection.AfterSelect += TVImagesSelection_AfterSelect;
            // 
            // label2
            // 
            label2.BorderStyle = BorderStyle.FixedSingle;
            label2.Dock = DockStyle.Top;
            label2.Location = new Point(0, 0);
            label2.Margin = new Padding(4, 0, 4, 0);
            label2.Name = "label2";
            label2.Padding = new Padding(6);
            label2.Size = new Size(348, 32);
            label2.TabIndex = 279;
            label2.Text = "Item / Workfront";
            // 
            // splitContainer26
            // 
            splitContainer26.BorderStyle = BorderStyle.FixedSingle;
            splitContainer26.Dock = DockStyle.Fill;
            splitContainer26.FixedPanel = FixedPanel.Panel1;
            splitContainer26.IsSplitterFixed = true;
            splitContainer26.Location = new Point(0, 0);
            splitContainer26.Margin = new Padding(4, 3, 4, 3);
            splitContainer26.Name = "splitContainer26";
            splitContainer26.Orientation = Orientation.Horizontal;
            // 
            // splitContainer26.Panel1
            // 
            splitContainer26.Panel1.Controls.Add(SpShImages);
            // 
            // splitContainer26.Panel2
            // 
            splitContainer26.Panel2.Controls.Add(PB);
            splitContainer26.Size = new Size(993, 615);
            splitContainer26.SplitterDistance = 173;
            splitContainer26.SplitterWidth = 5;
            splitContainer26.TabIndex = 233;
            // 
            // SpShImages
            // 
            SpShImages.Dock = DockStyle.Fill;
            SpShImages.Location = new Point(0, 0);
            SpShImages.Margin = new Padding(4, 3, 4, 3);
            SpShImages.Name = "SpShImages";
            SpShImages.Size = new Size(991, 171);
            SpShImages.TabIndex = 206;
            SpShImages.Click += SpShImages_Click;
            // 
            // PB
            // 
            PB.Dock = DockStyle.Fill;
            PB.Location = new Point(0, 0);
            PB.Margin = new Padding(4, 3, 4, 3);
            PB.Name = "PB";
            PB.Size = new Size(991, 435);
            PB.SizeMode = PictureBoxSizeMode.AutoSize;
            PB.TabIndex = 0;
            PB.TabStop = false;
            PB.Paint += PB_Paint;
            PB.MouseDown += PB_MouseDown;
            PB.MouseMove += PB_MouseMove;
            PB.MouseUp += PB_MouseUp;
            // 
            // tabApp12
            // 
            tabApp12.BorderStyle = BorderStyle.FixedSingle;
            tabApp12.Controls.Add(splitContainer20);
            tabApp12.Location = new Point(4, 24);
            tabApp12.Margin = new Padding(4, 3, 4, 3);
            tabApp12.Name = "tabApp12";
            tabApp12.Padding = new Padding(6);
            tabApp12.Size = new Size(1362, 696);
            tabApp12.TabIndex = 19;
            tabApp12.Text = "Approvals-1-2";
            tabApp12.UseVisualStyleBackColor = true;
            // 
            // splitContainer20
            // 
            splitContainer20.BorderStyle = BorderStyle.FixedSingle;
            splitContainer20.Dock = DockStyle.Fill;
            splitContainer20.FixedPanel = FixedPanel.Panel1;
            splitContainer20.IsSplitterFixed = true;
            splitContainer20.Location = new Point(6, 6);
            splitContainer20.Margin = new Padding(4, 3, 4, 3);
            splitContainer20.Name = "splitContainer20";
            splitContainer20.Orientation = Orientation.Horizontal;
            // 
            // splitContainer20.Panel1
            // 
            splitContainer20.Panel1.Controls.Add(label6);
            splitContainer20.Panel1.Controls.Add(txtAppRemark);
            splitContainer20.Panel1.Controls.Add(btnApp12Exit);
            splitContainer20.Panel1.Controls.Add(label5);
            splitContainer20.Panel1.Controls.Add(txtAppSplit);
            splitContainer20.Panel1.Controls.Add(btnAppSplit);
            splitContainer20.Panel1.Controls.Add(btnAppOnHold2);
            splitContainer20.Panel1.Controls.Add(btnAppRejected2);
            splitContainer20.Panel1.Controls.Add(btnAppApproval2);
            splitContainer20.Panel1.Controls.Add(btnAppOnHold1);
            splitContainer20.Panel1.Controls.Add(btnAppRejected1);
            splitContainer20.Panel1.Controls.Add(btnAppApproval1);
            splitContainer20.Panel1.Controls.Add(txtApp12Date);
            splitContainer20.Panel1.Controls.Add(btnApp12DateNext);
            splitContainer20.Panel1.Controls.Add(btnApp12DatePre);
            // 
            // splitContainer20.Panel2
            // 
            splitContainer20.Panel2.Controls.Add(xCalApp12Date);
            splitContainer20.Panel2.Controls.Add(SpShApp12);
            splitContainer20.Size = new Size(1348, 682);
            splitContainer20.SplitterDistance = 66;
            splitContainer20.SplitterWidth = 5;
            splitContainer20.TabIndex = 2;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label6.Location = new Point(1105, 2);
            label6.Margin = new Padding(4, 0, 4, 0);
            label6.Name = "label6";
            label6.Size = new Size(52, 16);
            label6.TabIndex = 228;
            label6.Text = "Remark";
            label6.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtAppRemark
            // 
            txtAppRemark.Location = new Point(1089, 25);
            txtAppRemark.Margin = new Padding(4, 3, 4, 3);
            txtAppRemark.Name = "txtAppRemark";
            txtAppRemark.Size = new Size(250, 23);
            txtAppRemark.TabIndex = 227;
            txtAppRemark.TextAlign = HorizontalAlignment.Center;
            // 
            // btnApp12Exit
            // 
            btnApp12Exit.Location = new Point(1432, 20);
            btnApp12Exit.Margin = new Padding(4, 3, 4, 3);
            btnApp12Exit.Name = "btnApp12Exit";
            btnApp12Exit.Size = new Size(37, 29);
            btnApp12Exit.TabIndex = 226;
            btnApp12Exit.Text = "X";
            btnApp12Exit.UseVisualStyleBackColor = true;
            btnApp12Exit.Click += btnApp12Exit_Click;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label5.Location = new Point(329, 5);
            label5.Margin = new Padding(4, 0, 4, 0);
            label5.Name = "label5";
            label5.Size = new Size(62, 16);
            label5.TabIndex = 225;
            label5.Text = "Split Loc.";
            label5.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtAppSplit
            // 
            txtAppSplit.Location = new Point(326, 25);
            txtAppSplit.Margin = new Padding(4, 3, 4, 3);
            txtAppSplit.Name = "txtAppSplit";
            txtAppSplit.Size = new Size(107, 23);
            txtAppSplit.TabIndex = 224;
            txtAppSplit.TextAlign = HorizontalAlignment.Center;
            // 
            // btnAppSplit
            // 
            btnAppSplit.Location = new Point(220, 21);
            btnAppSplit.Margin = new Padding(4, 3, 4, 3);
            btnAppSplit.Name = "btnAppSplit";
            btnAppSplit.Size = new Size(100, 29);
            btnAppSplit.TabIndex = 223;
            btnAppSplit.Text = "Split";
            btnAppSplit.UseVisualStyleBackColor = true;
            btnAppSplit.Click += btnAppSplit_Click;
            // 
            // btnAppOnHold2
            // 
            btnAppOnHold2.Location = new Point(981, 21);
            btnAppOnHold2.Margin = new Padding(4, 3, 4, 3);
            btnAppOnHold2.Name = "btnAppOnHold2";
            btnAppOnHold2.Size = new Size(100, 29);
            btnAppOnHold2.TabIndex = 222;
            btnAppOnHold2.Text = "On Hold 2";
            btnAppOnHold2.UseVisualStyleBackColor = true;
            btnAppOnHold2.Click += btnAppOnHold2_Click;
            // 
            // btnAppRejected2
            // 
            btnAppRejected2.Location = new Point(873, 21);
            btnAppRejected2.Margin = new Padding(4, 3, 4, 3);
            btnAppRejected2.Name = "btnAppRejected2";
            btnAppRejected2.Size = new Size(100, 29);
            btnAppRejected2.TabIndex = 221;
            btnAppRejected2.Text = "Rejected 2";
            btnAppRejected2.UseVisualStyleBackColor = true;
            btnAppRejected2.Click += btnAppRejected2_Click;
            // 
            // btnAppApproval2
            // 
            btnAppApproval2.Location = new Point(765, 21);
            btnAppApproval2.Margin = new Padding(4, 3, 4, 3);
            btnAppApproval2.Name = "btnAppApproval2";
            btnAppApproval2.Size = new Size(100, 29);
            btnAppApproval2.TabIndex = 220;
            btnAppApproval2.Text = "Approval 2";
            btnAppApproval2.UseVisualStyleBackColor = true;
            btnAppApproval2.Click += btnAppApproval2_Click;
            // 
            // btnAppOnHold1
            // 
            btnAppOnHold1.Location = new Point(657, 21);
            btnAppOnHold1.Margin = new Padding(4, 3, 4, 3);
            btnAppOnHold1.Name = "btnAppOnHold1";
            btnAppOnHold1.Size = new Size(100, 29);
            btnAppOnHold1.TabIndex = 219;
            btnAppOnHold1.Text = "OnHold 1";
            btnAppOnHold1.UseVisualStyleBackColor = true;
            btnAppOnHold1.Click += btnAppOnHold1_Click;
            // 
            // btnAppRejected1
            // 
            btnAppRejected1.Location = new Point(549, 21);
            btnAppRejected1.Margin = new Padding(4, 3, 4, 3);
            btnAppRejected1.Name = "btnAppRejected1";
            btnAppRejected1.Size = new Size(100, 29);
            btnAppRejected1.TabIndex = 218;
            btnAppRejected1.Text = "Rejected 1";
            btnAppRejected1.UseVisualStyleBackColor = true;
            btnAppRejected1.Click += btnAppRejected1_Click;
            // 
            // btnAppApproval1
            // 
            btnAppApproval1.Location = new Point(441, 21);
            btnAppApproval1.Margin = new Padding(4, 3, 4, 3);
            btnAppApproval1.Name = "btnAppApproval1";
            btnAppApproval1.Size = new Size(100, 29);
            btnAppApproval1.TabIndex = 217;
            btnAppApproval1.Text = "Approval 1";
            btnAppApproval1.UseVisualStyleBackColor = true;
            btnAppApproval1.Click += btnAppApproval1_Click;
            // 
            // txtApp12Date
            // 
            txtApp12Date.Location = new Point(57, 24);
            txtApp12Date.Margin = new Padding(4, 3, 4, 3);
            txtApp12Date.Name = "txtApp12Date";
            txtApp12Date.Size = new Size(107, 23);
            txtApp12Date.TabIndex = 215;
            txtApp12Date.TextAlign = HorizontalAlignment.Center;
            txtApp12Date.TextChanged += txtApprovalDate_TextChanged;
            txtApp12Date.DoubleClick += txtApprovalDate_DoubleClick;
            // 
            // btnApp12DateNext
            // 
            btnApp12DateNext.Location = new Point(171, 21);
            btnApp12DateNext.Margin = new Padding(4, 3, 4, 3);
            btnApp12DateNext.Name = "btnApp12DateNext";
            btnApp12DateNext.Size = new Size(43, 29);
            btnApp12DateNext.TabIndex = 211;
            btnApp12DateNext.Text = ">";
            btnApp12DateNext.UseVisualStyleBackColor = true;
            btnApp12DateNext.Click += btnApprovalDateNext_Click;
            // 
            // btnApp12DatePre
            // 
            btnApp12DatePre.Location = new Point(7, 21);
            btnApp12DatePre.Margin = new Padding(4, 3, 4, 3);
            btnApp12DatePre.Name = "btnApp12DatePre";
            btnApp12DatePre.Size = new Size(43, 29);
            btnApp12DatePre.TabIndex = 209;
            btnApp12DatePre.Text = "<";
            btnApp12DatePre.UseVisualStyleBackColor = true;
            btnApp12DatePre.Click += btnApprovalDatePre_Click;
            // 
            // xCalApp12Date
            // 
            xCalApp12Date.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xCalApp12Date.Location = new Point(37, 0);
            xCalApp12Date.Margin = new Padding(10);
            xCalApp12Date.Name = "xCalApp12Date";
            xCalApp12Date.TabIndex = 213;
            xCalApp12Date.Visible = false;
            xCalApp12Date.DateSelected += xCalApprovalDate_DateSelected;
            // 
            // SpShApp12
            // 
            SpShApp12.Dock = DockStyle.Fill;
            SpShApp12.Location = new Point(0, 0);
            SpShApp12.Margin = new Padding(4, 3, 4, 3);
            SpShApp12.Name = "SpShApp12";
            SpShApp12.Size = new Size(1346, 609);
            SpShApp12.TabIndex = 205;
            SpShApp12.Text = "spreadsheetControl1";
            SpShApp12.PopupMenuShowing += SpShApp12_PopupMenuShowing;
            // 
            // tabApp3
            // 
            tabApp3.BorderStyle = BorderStyle.FixedSingle;
            tabApp3.Controls.Add(splitContainer1);
            tabApp3.Location = new Point(4, 24);
            tabApp3.Margin = new Padding(4, 3, 4, 3);
            tabApp3.Name = "tabApp3";
            tabApp3.Padding = new Padding(6);
            tabApp3.Size = new Size(1362, 696);
            tabApp3.TabIndex = 20;
            tabApp3.Text = "Approval 3";
            tabApp3.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            splitContainer1.Dock = DockStyle.Fill;
            splitContainer1.FixedPanel = FixedPanel.Panel1;
            splitContainer1.IsSplitterFixed = true;
            splitContainer1.Location = new Point(6, 6);
            splitContainer1.Margin = new Padding(4, 3, 4, 3);
            splitContainer1.Name = "splitContainer1";
            splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            splitContainer1.Panel1.Controls.Add(btnApp3Refresh);
            splitContainer1.Panel1.Controls.Add(button5);
            splitContainer1.Panel1.Controls.Add(txtApp3Date1);
            splitContainer1.Panel1.Controls.Add(btnApp3Date1Next);
            splitContainer1.Panel1.Controls.Add(btnApp3Date1Pre);
            // 
            // splitContainer1.Panel2
            // 
            splitContainer1.Panel2.Controls.Add(splitContainer11);
            splitContainer1.Panel2.Controls.Add(xCalApp3Date);
            splitContainer1.Size = new Size(1348, 682);
            splitContainer1.SplitterDistance = 66;
            splitContainer1.SplitterWidth = 5;
            splitContainer1.TabIndex = 3;
            // 
            // btnApp3Refresh
            // 
            btnApp3Refresh.Location = new Point(230, 21);
            btnApp3Refresh.Margin = new Padding(4, 3, 4, 3);
            btnApp3Refresh.Name = "btnApp3Refresh";
            btnApp3Refresh.Size = new Size(91, 28);
            btnApp3Refresh.TabIndex = 227;
            btnApp3Refresh.Text = "Refresh";
            btnApp3Refresh.UseVisualStyleBackColor = true;
            btnApp3Refresh.Click += btnApp3Refresh_Click;
            // 
            // button5
            // 
            button5.Location = new Point(1351, 21);
            button5.Margin = new Padding(4, 3, 4, 3);
            button5.Name = "button5";
            button5.Size = new Size(103, 29);
            button5.TabIndex = 226;
            button5.Text = "Exit";
            button5.UseVisualStyleBackColor = true;
            // 
            // txtApp3Date1
            // 
            txtApp3Date1.Location = new Point(68, 24);
            txtApp3Date1.Margin = new Padding(4, 3, 4, 3);
            txtApp3Date1.Name = "txtApp3Date1";
            txtApp3Date1.Size = new Size(107, 23);
            txtApp3Date1.TabIndex = 215;
            txtApp3Date1.TextAlign = HorizontalAlignment.Center;
            txtApp3Date1.TextChanged += txtApp3Date1_TextChanged;
            // 
            // btnApp3Date1Next
            // 
            btnApp3Date1Next.Location = new Point(180, 21);
            btnApp3Date1Next.Margin = new Padding(4, 3, 4, 3);
            btnApp3Date1Next.Name = "btnApp3Date1Next";
            btnApp3Date1Next.Size = new Size(43, 29);
            btnApp3Date1Next.TabIndex = 211;
            btnApp3Date1Next.Text = ">";
            btnApp3Date1Next.UseVisualStyleBackColor = true;
            btnApp3Date1Next.Click += btnApp3DateNext_Click;
            // 
            // btnApp3Date1Pre
            // 
            btnApp3Date1Pre.Location = new Point(18, 21);
            btnApp3Date1Pre.Margin = new Padding(4, 3, 4, 3);
            btnApp3Date1Pre.Name = "btnApp3Date1Pre";
            btnApp3Date1Pre.Size = new Size(43, 29);
            btnApp3Date1Pre.TabIndex = 209;
            btnApp3Date1Pre.Text = "<";
            btnApp3Date1Pre.UseVisualStyleBackColor = true;
            btnApp3Date1Pre.Click += btnApp3DatePre_Click;
            // 
            // splitContainer11
            // 
            splitContainer11.Dock = DockStyle.Fill;
            splitContainer11.FixedPanel = FixedPanel.Panel1;
            splitContainer11.IsSplitterFixed = true;
            splitContainer11.Location = new Point(0, 0);
            splitContainer11.Margin = new Padding(4, 3, 4, 3);
            splitContainer11.Name = "splitContainer11";
            splitContainer11.Orientation = Orientation.Horizontal;
            // 
            // splitContainer11.Panel1
            // 
            splitContainer11.Panel1.Controls.Add(SpShApp31);
            // 
            // splitContainer11.Panel2
            // 
            splitContainer11.Panel2.Controls.Add(splitContainer12);
            splitContainer11.Size = new Size(1346, 609);
            splitContainer11.SplitterDistance = 288;
            splitContainer11.SplitterWidth = 5;
            splitContainer11.TabIndex = 214;
            // 
            // SpShApp31
            // 
            SpShApp31.Dock = DockStyle.Fill;
            SpShApp31.Location = new Point(0, 0);
            SpShApp31.Margin = new Padding(4, 3, 4, 3);
            SpShApp31.Name = "SpShApp31";
            SpShApp31.Size = new Size(1346, 288);
            SpShApp31.TabIndex = 205;
            SpShApp31.MouseClick += SpShApp31_MouseClick;
            // 
            // splitContainer12
            // 
            splitContainer12.BorderStyle = BorderStyle.FixedSingle;
            splitContainer12.Dock = DockStyle.Fill;
            splitContainer12.FixedPanel = FixedPanel.Panel1;
            splitContainer12.IsSplitterFixed = true;
            splitContainer12.Location = new Point(0, 0);
            splitContainer12.Margin = new Padding(4, 3, 4, 3);
            splitContainer12.Name = "splitContainer12";
            splitContainer12.Orientation = Orientation.Horizontal;
            // 
            // splitContainer12.Panel1
            // 
            splitContainer12.Panel1.Controls.Add(btnApp3Delete);
            splitContainer12.Panel1.Controls.Add(txtApp3No);
            splitContainer12.Panel1.Controls.Add(label23);
            splitContainer12.Panel1.Controls.Add(txtApp3D);
            splitContainer12.Panel1.Controls.Add(label21);
            splitContainer12.Panel1.Controls.Add(txtApp3B);
            splitContainer12.Panel1.Controls.Add(label20);
            splitContainer12.Panel1.Controls.Add(txtApp3L);
            splitContainer12.Panel1.Controls.Add(label19);
            splitContainer12.Panel1.Controls.Add(txtApp3Qty);
            splitContainer12.Panel1.Controls.Add(label12);
            splitContainer12.Panel1.Controls.Add(txtApp3ChTo);
            splitContainer12.Panel1.Controls.Add(label11);
            splitContainer12.Panel1.Controls.Add(txtApp3ChFrom);
            splitContainer12.Panel1.Controls.Add(label8);
            splitContainer12.Panel1.Controls.Add(cmbApp3NewPhase);
            splitContainer12.Panel1.Controls.Add(label10);
            splitContainer12.Panel1.Controls.Add(txtApp3Date2);
            splitContainer12.Panel1.Controls.Add(btnApp3Date2Next);
            splitContainer12.Panel1.Controls.Add(btnApp3Date2Pre);
            splitContainer12.Panel1.Controls.Add(btnAppApproval3);
            splitContainer12.Panel1.Controls.Add(txtApp3Remark);
            splitContainer12.Panel1.Controls.Add(label7);
            // 
            // splitContainer12.Panel2
            // 
            splitContainer12.Panel2.Controls.Add(SpShApp32);
            splitContainer12.Size = new Size(1346, 316);
            splitContainer12.SplitterDistance = 69;
            splitContainer12.SplitterWidth = 5;
            splitContainer12.TabIndex = 207;
            // 
            // btnApp3Delete
            // 
            btnApp3Delete.Location = new Point(1364, 17);
            btnApp3Delete.Margin = new Padding(4, 3, 4, 3);
            btnApp3Delete.Name = "btnApp3Delete";
            btnApp3Delete.Size = new Size(103, 29);
            btnApp3Delete.TabIndex = 294;
            btnApp3Delete.Text = "Delete";
            btnApp3Delete.UseVisualStyleBackColor = true;
            btnApp3Delete.Click += btnApp3Delete_Click;
            // 
            // txtApp3No
            // 
            txtApp3No.Location = new Point(982, 27);
            txtApp3No.Margin = new Padding(4, 3, 4, 3);
            txtApp3No.Name = "txtApp3No";
            txtApp3No.Size = new Size(52, 23);
            txtApp3No.TabIndex = 292;
            txtApp3No.TextAlign = HorizontalAlignment.Center;
            // 
            // label23
            // 
            label23.AutoSize = true;
            label23.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label23.Location = new Point(985, 9);
            label23.Margin = new Padding(4, 0, 4, 0);
            label23.Name = "label23";
            label23.Size = new Size(23, 16);
            label23.TabIndex = 293;
            label23.Text = "No";
            label23.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtApp3D
            // 
            txtApp3D.Location = new Point(923, 27);
            txtApp3D.Margin = new Padding(4, 3, 4, 3);
            txtApp3D.Name = "txtApp3D";
            txtApp3D.Size = new Size(52, 23);
            txtApp3D.TabIndex = 290;
            txtApp3D.TextAlign = HorizontalAlignment.Center;
            // 
            // label21
            // 
            label21.AutoSize = true;
            label21.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label21.Location = new Point(926, 9);
            label21.Margin = new Padding(4, 0, 4, 0);
            label21.Name = "label21";
            label21.Size = new Size(16, 16);
            label21.TabIndex = 291;
            label21.Text = "D";
            label21.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtApp3B
            // 
            txtApp3B.Location = new Point(863, 27);
            txtApp3B.Margin = new Padding(4, 3, 4, 3);
            txtApp3B.Name = "txtApp3B";
            txtApp3B.Size = new Size(52, 23);
            txtApp3B.TabIndex = 288;
            txtApp3B.TextAlign = HorizontalAlignment.Center;
            // 
            // label20
            // 
            label20.AutoSize = true;
            label20.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label20.Location = new Point(866, 9);
            label20.Margin = new Padding(4, 0, 4, 0);
            label20.Name = "label20";
            label20.Size = new Size(16, 16);
            label20.TabIndex = 289;
            label20.Text = "B";
            label20.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtApp3L
            // 
            txtApp3L.Location = new Point(804, 27);
            txtApp3L.Margin = new Padding(4, 3, 4, 3);
            txtApp3L.Name = "txtApp3L";
            txtApp3L.Size = new Size(52, 23);
            txtApp3L.TabIndex = 286;
            txtApp3L.TextAlign = HorizontalAlignment.Center;
            // 
            // label19
            // 
            label19.AutoSize = true;
            label19.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label19.Location = new Point(807, 9);
            label19.Margin = new Padding(4, 0, 4, 0);
            label19.Name = "label19";
            label19.Size = new Size(14, 16);
            label19.TabIndex = 287;
            label19.Text = "L";
            label19.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtApp3Qty
            // 
            txtApp3Qty.Location = new Point(744, 27);
            txtApp3Qty.Margin = new Padding(4, 3, 4, 3);
            txtApp3Qty.Name = "txtApp3Qty";
            txtApp3Qty.Size = new Size(52, 23);
            txtApp3Qty.TabIndex = 284;
            txtApp3Qty.TextAlign = HorizontalAlignment.Center;
            // 
            // label12
            // 
            label12.AutoSize = true;
            label12.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label12.Location = new Point(748, 8);
            label12.Margin = new Padding(4, 0, 4, 0);
            label12.Name = "label12";
            label12.Size = new Size(28, 16);
            label12.TabIndex = 285;
            label12.Text = "Qty";
            label12.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtApp3ChTo
            // 
            txtApp3ChTo.Location = new Point(636, 27);
            txtApp3ChTo.Margin = new Padding(4, 3, 4, 3);
            txtApp3ChTo.Name = "txtApp3ChTo";
            txtApp3ChTo.Size = new Size(101, 23);
            txtApp3ChTo.TabIndex = 282;
            txtApp3ChTo.TextAlign = HorizontalAlignment.Center;
            // 
            // label11
            // 
            label11.AutoSize = true;
            label11.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label11.Location = new Point(639, 9);
            label11.Margin = new Padding(4, 0, 4, 0);
            label11.Name = "label11";
            label11.Size = new Size(42, 16);
            label11.TabIndex = 283;
            label11.Text = "CH To";
            label11.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtApp3ChFrom
            // 
            txtApp3ChFrom.Location = new Point(527, 28);
            txtApp3ChFrom.Margin = new Padding(4, 3, 4, 3);
            txtApp3ChFrom.Name = "txtApp3ChFrom";
            txtApp3ChFrom.Size = new Size(101, 23);
            txtApp3ChFrom.TabIndex = 280;
            txtApp3ChFrom.TextAlign = HorizontalAlignment.Center;
            // 
            // label8
            // 
            label8.AutoSize = true;
            label8.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label8.Location = new Point(530, 10);
            label8.Margin = new Padding(4, 0, 4, 0);
            label8.Name = "label8";
            label8.Size = new Size(59, 16);
            label8.TabIndex = 281;
            label8.Text = "CH From";
            label8.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // cmbApp3NewPhase
            // 
            cmbApp3NewPhase.FormattingEnabled = true;
            cmbApp3NewPhase.Location = new Point(230, 27);
            cmbApp3NewPhase.Margin = new Padding(4, 3, 4, 3);
            cmbApp3NewPhase.Name = "cmbApp3NewPhase";
            cmbApp3NewPhase.Size = new Size(290, 23);
            cmbApp3NewPhase.TabIndex = 279;
            cmbApp3NewPhase.SelectedIndexChanged += cmbApp3NewPhase_SelectedIndexChanged;
            // 
            // label10
            // 
            label10.AutoSize = true;
            label10.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label10.Location = new Point(233, 6);
            label10.Margin = new Padding(4, 0, 4, 0);
            label10.Name = "label10";
            label10.Size = new Size(73, 16);
            label10.TabIndex = 278;
            label10.Text = "New Phase";
            label10.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // txtApp3Date2
            // 
            txtApp3Date2.Location = new Point(65, 25);
            txtApp3Date2.Margin = new Padding(4, 3, 4, 3);
            txtApp3Date2.Name = "txtApp3Date2";
            txtApp3Date2.Size = new Size(107, 23);
            txtApp3Date2.TabIndex = 218;
            txtApp3Date2.TextAlign = HorizontalAlignment.Center;
            txtApp3Date2.TextChanged += txtApp3Date2_TextChanged;
            // 
            // btnApp3Date2Next
            // 
            btnApp3Date2Next.Location = new Point(180, 23);
            btnApp3Date2Next.Margin = new Padding(4, 3, 4, 3);
            btnApp3Date2Next.Name = "btnApp3Date2Next";
            btnApp3Date2Next.Size = new Size(43, 28);
            btnApp3Date2Next.TabIndex = 217;
            btnApp3Date2Next.Text = ">";
            btnApp3Date2Next.UseVisualStyleBackColor = true;
            btnApp3Date2Next.Click += btnApp3Date2Next_Click;
            // 
            // btnApp3Date2Pre
            // 
            btnApp3Date2Pre.Location = new Point(15, 23);
            btnApp3Date2Pre.Margin = new Padding(4, 3, 4, 3);
            btnApp3Date2Pre.Name = "btnApp3Date2Pre";
            btnApp3Date2Pre.Size = new Size(43, 28);
            btnApp3Date2Pre.TabIndex = 216;
            btnApp3Date2Pre.Text = "<";
            btnApp3Date2Pre.UseVisualStyleBackColor = true;
            btnApp3Date2Pre.Click += btnApp3Date2Pre_Click;
            // 
            // btnAppApproval3
            // 
            btnAppApproval3.Location = new Point(1254, 18);
            btnAppApproval3.Margin = new Padding(4, 3, 4, 3);
            btnAppApproval3.Name = "btnAppApproval3";
            btnAppApproval3.Size = new Size(86, 29);
            btnAppApproval3.TabIndex = 229;
            btnAppApproval3.Text = "Approval 3";
            btnAppApproval3.UseVisualStyleBackColor = true;
            btnAppApproval3.Click += btnAppApproval3_Click;
            // 
            // txtApp3Remark
            // 
            txtApp3Remark.Location = new Point(1042, 27);
            txtApp3Remark.Margin = new Padding(4, 3, 4, 3);
            txtApp3Remark.Name = "txtApp3Remark";
            txtApp3Remark.Size = new Size(205, 23);
            txtApp3Remark.TabIndex = 227;
            txtApp3Remark.TextAlign = HorizontalAlignment.Center;
            // 
            // label7
            // 
            label7.AutoSize = true;
            label7.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            label7.Location = new Point(1044, 9);
            label7.Margin = new Padding(4, 0, 4, 0);
            label7.Name = "label7";
            label7.Size = new Size(52, 16);
            label7.TabIndex = 228;
            label7.Text = "Remark";
            label7.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // SpShApp32
            // 
            SpShApp32.Dock = DockStyle.Fill;
            SpShApp32.Location = new Point(0, 0);
            SpShApp32.Margin = new Padding(4, 3, 4, 3);
            SpShApp32.Name = "SpShApp32";
            SpShApp32.Size = new Size(1344, 240);
            SpShApp32.TabIndex = 206;
            // 
            // xCalApp3Date
            // 
            xCalApp3Date.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xCalApp3Date.Location = new Point(37, 0);
            xCalApp3Date.Margin = new Padding(10);
            xCalApp3Date.Name = "xCalApp3Date";
            xCalApp3Date.TabIndex = 213;
            xCalApp3Date.Visible = false;
            // 
            // imageList1
            // 
            imageList1.ColorDepth = ColorDepth.Depth8Bit;
            imageList1.ImageSize = new Size(16, 16);
            imageList1.TransparentColor = Color.Transparent;
            // 
            // frmPTM_DPR_Linear
            // 
            AutoScaleDimensions = new SizeF(7F, 15F);
            AutoScaleMode = AutoScaleMode.Font;
            BackColor = Color.White;
            ClientSize = new Size(1370, 749);
            Controls.Add(TC);
            Controls.Add(lblStatus);
            FormBorderStyle = FormBorderStyle.FixedSingle;
            Icon = ((Icon)resources.GetObject("$this.Icon"));
            KeyPreview = true;
            Margin = new Padding(4, 3, 4, 3);
            MinimizeBox = false;
            Name = "frmPTM_DPR_Linear";
            SizeGripStyle = SizeGripStyle.Hide;
            StartPosition = FormStartPosition.CenterParent;
            Text = "DPR Linear";
            Load += frmTaskAchLinear_Load;
            KeyDown += frmTaskAchLinear_KeyDown;
            TC.ResumeLayout(false);
            tabDailyEntry.ResumeLayout(false);
            splitContainer19.Panel1.ResumeLayout(false);
            splitContainer19.Panel1.PerformLayout();
            splitContainer19.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer19).EndInit();
            splitContainer19.ResumeLayout(false);
            tabFilterRep.ResumeLayout(false);
            splitContainer27.Panel1.ResumeLayout(false);
            splitContainer27.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer27).EndInit();
            splitContainer27.ResumeLayout(false);
            tabWorkComplete.ResumeLayout(false);
            splitContainer5.Panel1.ResumeLayout(false);
            splitContainer5.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer5).EndInit();
            splitContainer5.ResumeLayout(false);
            splitContainer7.Panel1.ResumeLayout(false);
            splitContainer7.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer7).EndInit();
            splitContainer7.ResumeLayout(false);
            splitContainer6.Panel1.ResumeLayout(false);
            splitContainer6.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer6).EndInit();
            splitContainer6.ResumeLayout(false);
            tabReConciliation.ResumeLayout(false);
            splitContainer16.Panel1.ResumeLayout(false);
            splitContainer16.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer16).EndInit();
            splitContainer16.ResumeLayout(false);
            splitContainer17.Panel1.ResumeLayout(false);
            splitContainer17.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer17).EndInit();
            splitContainer17.ResumeLayout(false);
            splitContainer18.Panel1.ResumeLayout(false);
            splitContainer18.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer18).EndInit();
            splitContainer18.ResumeLayout(false);
            tabIVDPR.ResumeLayout(false);
            splitContainer3.Panel1.ResumeLayout(false);
            splitContainer3.Panel1.PerformLayout();
            splitContainer3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer3).EndInit();
            splitContainer3.ResumeLayout(false);
            tabUserData.ResumeLayout(false);
            splitContainer21.Panel1.ResumeLayout(false);
            splitContainer21.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer21).EndInit();
            splitContainer21.ResumeLayout(false);
            splitContainer23.Panel1.ResumeLayout(false);
            splitContainer23.Panel1.PerformLayout();
            splitContainer23.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer23).EndInit();
            splitContainer23.ResumeLayout(false);
            splitContainer24.Panel1.ResumeLayout(false);
            splitContainer24.Panel1.PerformLayout();
            splitContainer24.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer24).EndInit();
            splitContainer24.ResumeLayout(false);
            splitContainer22.Panel1.ResumeLayout(false);
            splitContainer22.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer22).EndInit();
            splitContainer22.ResumeLayout(false);
            tabImages.ResumeLayout(false);
            splitContainer2.Panel1.ResumeLayout(false);
            splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer2).EndInit();
            splitContainer2.ResumeLayout(false);
            splitContainer4.Panel1.ResumeLayout(false);
            splitContainer4.Panel1.PerformLayout();
            splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer4).EndInit();
            splitContainer4.ResumeLayout(false);
            splitContainer15.Panel1.ResumeLayout(false);
            splitContainer15.Panel1.PerformLayout();
            splitContainer15.Panel2.ResumeLayout(false);
            splitContainer15.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer15).EndInit();
            splitContainer15.ResumeLayout(false);
            splitContainer25.Panel1.ResumeLayout(false);
            splitContainer25.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer25).EndInit();
            splitContainer25.ResumeLayout(false);
            splitContainer26.Panel1.ResumeLayout(false);
            splitContainer26.Panel2.ResumeLayout(false);
            splitContainer26.Panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer26).EndInit();
            splitContainer26.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)PB).EndInit();
            tabApp12.ResumeLayout(false);
            splitContainer20.Panel1.ResumeLayout(false);
            splitContainer20.Panel1.PerformLayout();
            splitContainer20.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer20).EndInit();
            splitContainer20.ResumeLayout(false);
            tabApp3.ResumeLayout(false);
            splitContainer1.Panel1.ResumeLayout(false);
            splitContainer1.Panel1.PerformLayout();
            splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer1).EndInit();
            splitContainer1.ResumeLayout(false);
            splitContainer11.Panel1.ResumeLayout(false);
            splitContainer11.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer11).EndInit();
            splitContainer11.ResumeLayout(false);
            splitContainer12.Panel1.ResumeLayout(false);
            splitContainer12.Panel1.PerformLayout();
            splitContainer12.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)splitContainer12).EndInit();
            splitContainer12.ResumeLayout(false);
            ResumeLayout(false);
        }
    }
}
