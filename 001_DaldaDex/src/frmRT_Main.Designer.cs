namespace DaldaDex
{
    partial class frmRT_Main
    {
        /// <summary>
        /// The controls this form's code uses, laid out plainly: one tab page per group.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnDESave = new System.Windows.Forms.Button();
            this.CalDE = new System.Windows.Forms.MonthCalendar();
            this.btnDEDateNext = new System.Windows.Forms.Button();
            this.btnDEDatePre = new System.Windows.Forms.Button();
            this.txtDEDate = new System.Windows.Forms.TextBox();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.label9 = new System.Windows.Forms.Label();
            this.tabDaily = new System.Windows.Forms.TabPage();
            this.btnFilterShowAll = new System.Windows.Forms.Button();
            this.cmbUserDataDateMonthAll = new System.Windows.Forms.ComboBox();
            this.TC = new System.Windows.Forms.TabControl();
            this.btnDEReport = new System.Windows.Forms.Button();
            this.btnDEMail = new System.Windows.Forms.Button();
            this.tabFilterData = new System.Windows.Forms.TabPage();
            this.btnReviewNextDate = new System.Windows.Forms.Button();
            this.btnReviewPreDate = new System.Windows.Forms.Button();
            this.txtReviewDate = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.tabReadFile = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.SpShRead = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.btnReadOpen = new System.Windows.Forms.Button();
            this.txtReadDate = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.btnReadDelDay = new System.Windows.Forms.Button();
            this.SpShFilter = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.splitContainer22 = new System.Windows.Forms.SplitContainer();
            this.splitContainer23 = new System.Windows.Forms.SplitContainer();
            this.label11 = new System.Windows.Forms.Label();
            this.TVReviewFilter = new System.Windows.Forms.TreeView();
            this.TVReviewMembers = new System.Windows.Forms.TreeView();
            this.CalRead = new System.Windows.Forms.MonthCalendar();
            this.btnReadSaveDay = new System.Windows.Forms.Button();
            this.btnReadShowDay = new System.Windows.Forms.Button();
            this.CalReview = new System.Windows.Forms.MonthCalendar();
            this.cmbDEStyle = new System.Windows.Forms.ComboBox();
            this.lblDEAutoCon = new System.Windows.Forms.Label();
            this.btnReadSaveAll = new System.Windows.Forms.Button();
            this.btnReadPre = new System.Windows.Forms.Button();
            this.btnReadNext = new System.Windows.Forms.Button();
            this.btnReviewAvailableDates = new System.Windows.Forms.Button();
            this.SpShDE = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabGeneral = new System.Windows.Forms.TabPage();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.lblGenAutoCon = new System.Windows.Forms.Label();
            this.cmbGenStyle = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.txtGenDate = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.btnGenDatePre = new System.Windows.Forms.Button();
            this.btnGenDateNext = new System.Windows.Forms.Button();
            this.btnGenSave = new System.Windows.Forms.Button();
            this.CalGen = new System.Windows.Forms.MonthCalendar();
            this.SpShGen = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.btnGenDelete = new System.Windows.Forms.Button();
            this.btnReadWriteToFileAll = new System.Windows.Forms.Button();
            this.btnReadDeleteAll = new System.Windows.Forms.Button();
            this.btnReadWriteDate = new System.Windows.Forms.Button();
            this.splitContainer41 = new System.Windows.Forms.SplitContainer();
            this.splitContainer42 = new System.Windows.Forms.SplitContainer();
            this.splitContainer43 = new System.Windows.Forms.SplitContainer();
            this.tabSelectForm = new System.Windows.Forms.TabPage();
            this.splitContainer44 = new System.Windows.Forms.SplitContainer();
            this.TVSelectForms = new System.Windows.Forms.TreeView();
            this.label7 = new System.Windows.Forms.Label();
            this.tabReportAll = new System.Windows.Forms.TabPage();
            this.splitContainer48 = new System.Windows.Forms.SplitContainer();
            this.btnRepDailySingleSheet = new System.Windows.Forms.Button();
            this.btnRepAllPrev = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.txtRepAllDate = new System.Windows.Forms.TextBox();
            this.btnRepAllNext = new System.Windows.Forms.Button();
            this.xCalReportAll = new System.Windows.Forms.MonthCalendar();
            this.SpShRepAll = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabImages = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.btnImagesDatePre = new System.Windows.Forms.Button();
            this.txtImagesDate = new System.Windows.Forms.TextBox();
            this.btnImagesDateNext = new System.Windows.Forms.Button();
            this.splitContainer15 = new System.Windows.Forms.SplitContainer();
            this.rbtnImagesDay = new System.Windows.Forms.RadioButton();
            this.rbtnImagesMonth = new System.Windows.Forms.RadioButton();
            this.btnImagesShow = new System.Windows.Forms.Button();
            this.splitContainer25 = new System.Windows.Forms.SplitContainer();
            this.xCalImages = new System.Windows.Forms.MonthCalendar();
            this.TVImagesSelection = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer26 = new System.Windows.Forms.SplitContainer();
            this.SpShImages = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.PB = new System.Windows.Forms.PictureBox();
            this.chkImagesSaveToLocal = new System.Windows.Forms.CheckBox();
            this.cmbRepAllProcSS = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.btnRepMonthlyMulSheets = new System.Windows.Forms.Button();
            this.cmbRepAllProc = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.btnRepDailyMulSheets = new System.Windows.Forms.Button();
            this.btnImagesOpen = new System.Windows.Forms.Button();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.label12 = new System.Windows.Forms.Label();
            this.btnRepMonthlySingleProc = new System.Windows.Forms.Button();
            this.label13 = new System.Windows.Forms.Label();
            this.btnRepMonthlyMulSheet = new System.Windows.Forms.Button();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.lblReviewSel = new System.Windows.Forms.Label();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.label14 = new System.Windows.Forms.Label();
            this.rbtReviewAll = new System.Windows.Forms.RadioButton();
            this.rbtReviewDate = new System.Windows.Forms.RadioButton();
            this.rbtReviewMonth = new System.Windows.Forms.RadioButton();
            this.lblReviewDateRange = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.rbtReviewRange = new System.Windows.Forms.RadioButton();
            this.tabMoveData = new System.Windows.Forms.TabPage();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.TVMD = new System.Windows.Forms.TreeView();
            this.label16 = new System.Windows.Forms.Label();
            this.SpShMD = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.btnMDSave9 = new System.Windows.Forms.Button();
            this.btnMDShow9 = new System.Windows.Forms.Button();
            this.btnMDShowAll6 = new System.Windows.Forms.Button();
            this.btnMDSave6 = new System.Windows.Forms.Button();
            this.splitContainer13 = new System.Windows.Forms.SplitContainer();
            this.rbtMDOrderByItem = new System.Windows.Forms.RadioButton();
            this.rbtMDOrderByProc2 = new System.Windows.Forms.RadioButton();
            this.rbtMDOrderByProc1 = new System.Windows.Forms.RadioButton();
            this.rbtMDOrderByRes = new System.Windows.Forms.RadioButton();
            this.btnMDWrite = new System.Windows.Forms.Button();
            this.tabMiscEntry = new System.Windows.Forms.TabPage();
            this.splitContainer14 = new System.Windows.Forms.SplitContainer();
            this.btnMEDelete = new System.Windows.Forms.Button();
            this.lblMEAutoCon = new System.Windows.Forms.Label();
            this.txtMEDate = new System.Windows.Forms.TextBox();
            this.label23 = new System.Windows.Forms.Label();
            this.btnMEDatePrev = new System.Windows.Forms.Button();
            this.btnMEDateNext = new System.Windows.Forms.Button();
            this.btnMESave = new System.Windows.Forms.Button();
            this.CalME = new System.Windows.Forms.MonthCalendar();
            this.SpShME = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.btnGenUpdate = new System.Windows.Forms.Button();
            this.tabApproval1 = new System.Windows.Forms.TabPage();
            this.tabApproval2 = new System.Windows.Forms.TabPage();
            this.splitContainer27 = new System.Windows.Forms.SplitContainer();
            this.btnApproval1Cancel = new System.Windows.Forms.Button();
            this.txtApproval1Date = new System.Windows.Forms.TextBox();
            this.btnApproval1Approve = new System.Windows.Forms.Button();
            this.btnApproval1DateNext = new System.Windows.Forms.Button();
            this.btnApproval1DatePre = new System.Windows.Forms.Button();
            this.xCalApproval1Date = new System.Windows.Forms.MonthCalendar();
            this.SpShApproval1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.cmbApproval1GenStyle = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.splitContainer28 = new System.Windows.Forms.SplitContainer();
            this.cmbApproval2GenStyle = new System.Windows.Forms.ComboBox();
            this.label22 = new System.Windows.Forms.Label();
            this.btnApproval2Cancel = new System.Windows.Forms.Button();
            this.txtApproval2Date = new System.Windows.Forms.TextBox();
            this.btnApproval2Approve = new System.Windows.Forms.Button();
            this.btnApproval2DateNext = new System.Windows.Forms.Button();
            this.btnApproval2DatePre = new System.Windows.Forms.Button();
            this.xCalApproval2 = new System.Windows.Forms.MonthCalendar();
            this.SpShApproval2 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabByDPR = new System.Windows.Forms.TabPage();
            this.splitContainer20 = new System.Windows.Forms.SplitContainer();
            this.txtDPRDate = new System.Windows.Forms.TextBox();
            this.btnDPRDateNext = new System.Windows.Forms.Button();
            this.btnDPRDatePre = new System.Windows.Forms.Button();
            this.xDPRCalender = new System.Windows.Forms.MonthCalendar();
            this.SpShDPR = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.splitContainer17 = new System.Windows.Forms.SplitContainer();
            this.btnDPRRTUpdate = new System.Windows.Forms.Button();
            this.btnDPRRTDelete = new System.Windows.Forms.Button();
            this.cmbDPRStyle = new System.Windows.Forms.ComboBox();
            this.label27 = new System.Windows.Forms.Label();
            this.btnDPRRTSave = new System.Windows.Forms.Button();
            this.SpShDPRRT = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.btnGenWriteAll = new System.Windows.Forms.Button();
            this.btnGenReadAll = new System.Windows.Forms.Button();
            this.btnDPRRTSaveAllByDPRID = new System.Windows.Forms.Button();
            this.btnDPRReadFile = new System.Windows.Forms.Button();
            this.cmbDPRPhases = new System.Windows.Forms.ComboBox();
            this.label24 = new System.Windows.Forms.Label();
            this.btnReadShowAll = new System.Windows.Forms.Button();
            this.SpShTemp = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.btnDailyRepAllShowByProc = new System.Windows.Forms.Button();
            this.tabDaily.SuspendLayout();
            this.TC.SuspendLayout();
            this.tabFilterData.SuspendLayout();
            this.tabReadFile.SuspendLayout();
            this.tabGeneral.SuspendLayout();
            this.tabSelectForm.SuspendLayout();
            this.tabReportAll.SuspendLayout();
            this.tabImages.SuspendLayout();
            this.tabMoveData.SuspendLayout();
            this.tabMiscEntry.SuspendLayout();
            this.tabApproval1.SuspendLayout();
            this.tabApproval2.SuspendLayout();
            this.tabByDPR.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnDESave
            // 
            this.btnDESave.Location = new System.Drawing.Point(6, 6);
            this.btnDESave.Name = "btnDESave";
            this.btnDESave.Size = new System.Drawing.Size(120, 26);
            this.btnDESave.Text = "DESave";
            this.tabDaily.Controls.Add(this.btnDESave);
            // 
            // btnDEDateNext
            // 
            this.btnDEDateNext.Location = new System.Drawing.Point(132, 6);
            this.btnDEDateNext.Name = "btnDEDateNext";
            this.btnDEDateNext.Size = new System.Drawing.Size(120, 26);
            this.btnDEDateNext.Text = "DEDate Next";
            this.tabDaily.Controls.Add(this.btnDEDateNext);
            // 
            // btnDEDatePre
            // 
            this.btnDEDatePre.Location = new System.Drawing.Point(258, 6);
            this.btnDEDatePre.Name = "btnDEDatePre";
            this.btnDEDatePre.Size = new System.Drawing.Size(120, 26);
            this.btnDEDatePre.Text = "DEDate Pre";
            this.tabDaily.Controls.Add(this.btnDEDatePre);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(384, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 22);
            this.label9.Text = "DEDate";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDaily.Controls.Add(this.label9);
            // 
            // txtDEDate
            // 
            this.txtDEDate.Location = new System.Drawing.Point(510, 6);
            this.txtDEDate.Name = "txtDEDate";
            this.txtDEDate.Size = new System.Drawing.Size(130, 22);
            this.tabDaily.Controls.Add(this.txtDEDate);
            // 
            // CalDE
            // 
            this.CalDE.Location = new System.Drawing.Point(6, 74);
            this.CalDE.Name = "CalDE";
            this.CalDE.Size = new System.Drawing.Size(240, 180);
            this.tabDaily.Controls.Add(this.CalDE);
            // 
            // btnFilterShowAll
            // 
            this.btnFilterShowAll.Location = new System.Drawing.Point(646, 6);
            this.btnFilterShowAll.Name = "btnFilterShowAll";
            this.btnFilterShowAll.Size = new System.Drawing.Size(120, 26);
            this.btnFilterShowAll.Text = "Filter Show All";
            this.tabFilterData.Controls.Add(this.btnFilterShowAll);
            // 
            // cmbUserDataDateMonthAll
            // 
            this.cmbUserDataDateMonthAll.Location = new System.Drawing.Point(540, 38);
            this.cmbUserDataDateMonthAll.Name = "cmbUserDataDateMonthAll";
            this.cmbUserDataDateMonthAll.Size = new System.Drawing.Size(150, 22);
            this.tabDaily.Controls.Add(this.cmbUserDataDateMonthAll);
            // 
            // btnDEReport
            // 
            this.btnDEReport.Location = new System.Drawing.Point(288, 38);
            this.btnDEReport.Name = "btnDEReport";
            this.btnDEReport.Size = new System.Drawing.Size(120, 26);
            this.btnDEReport.Text = "DEReport";
            this.tabDaily.Controls.Add(this.btnDEReport);
            // 
            // btnDEMail
            // 
            this.btnDEMail.Location = new System.Drawing.Point(414, 38);
            this.btnDEMail.Name = "btnDEMail";
            this.btnDEMail.Size = new System.Drawing.Size(120, 26);
            this.btnDEMail.Text = "DEMail";
            this.tabDaily.Controls.Add(this.btnDEMail);
            // 
            // btnReviewNextDate
            // 
            this.btnReviewNextDate.Location = new System.Drawing.Point(6, 6);
            this.btnReviewNextDate.Name = "btnReviewNextDate";
            this.btnReviewNextDate.Size = new System.Drawing.Size(120, 26);
            this.btnReviewNextDate.Text = "Review Next Date";
            this.tabFilterData.Controls.Add(this.btnReviewNextDate);
            // 
            // btnReviewPreDate
            // 
            this.btnReviewPreDate.Location = new System.Drawing.Point(132, 6);
            this.btnReviewPreDate.Name = "btnReviewPreDate";
            this.btnReviewPreDate.Size = new System.Drawing.Size(120, 26);
            this.btnReviewPreDate.Text = "Review Pre Date";
            this.tabFilterData.Controls.Add(this.btnReviewPreDate);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(258, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 22);
            this.label2.Text = "Review Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabFilterData.Controls.Add(this.label2);
            // 
            // txtReviewDate
            // 
            this.txtReviewDate.Location = new System.Drawing.Point(384, 6);
            this.txtReviewDate.Name = "txtReviewDate";
            this.txtReviewDate.Size = new System.Drawing.Size(130, 22);
            this.tabFilterData.Controls.Add(this.txtReviewDate);
            // 
            // btnReadOpen
            // 
            this.btnReadOpen.Location = new System.Drawing.Point(6, 6);
            this.btnReadOpen.Name = "btnReadOpen";
            this.btnReadOpen.Size = new System.Drawing.Size(120, 26);
            this.btnReadOpen.Text = "Read Open";
            this.tabReadFile.Controls.Add(this.btnReadOpen);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(132, 6);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(120, 22);
            this.label26.Text = "Read Date";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabReadFile.Controls.Add(this.label26);
            // 
            // txtReadDate
            // 
            this.txtReadDate.Location = new System.Drawing.Point(258, 6);
            this.txtReadDate.Name = "txtReadDate";
            this.txtReadDate.Size = new System.Drawing.Size(130, 22);
            this.tabReadFile.Controls.Add(this.txtReadDate);
            // 
            // btnReadDelDay
            // 
            this.btnReadDelDay.Location = new System.Drawing.Point(394, 6);
            this.btnReadDelDay.Name = "btnReadDelDay";
            this.btnReadDelDay.Size = new System.Drawing.Size(120, 26);
            this.btnReadDelDay.Text = "Read Del Day";
            this.tabReadFile.Controls.Add(this.btnReadDelDay);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(520, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 22);
            this.label11.Text = "Read Date";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabReadFile.Controls.Add(this.label11);
            // 
            // btnReadSaveDay
            // 
            this.btnReadSaveDay.Location = new System.Drawing.Point(646, 6);
            this.btnReadSaveDay.Name = "btnReadSaveDay";
            this.btnReadSaveDay.Size = new System.Drawing.Size(120, 26);
            this.btnReadSaveDay.Text = "Read Save Day";
            this.tabReadFile.Controls.Add(this.btnReadSaveDay);
            // 
            // btnReadShowDay
            // 
            this.btnReadShowDay.Location = new System.Drawing.Point(772, 6);
            this.btnReadShowDay.Name = "btnReadShowDay";
            this.btnReadShowDay.Size = new System.Drawing.Size(120, 26);
            this.btnReadShowDay.Text = "Read Show Day";
            this.tabReadFile.Controls.Add(this.btnReadShowDay);
            // 
            // cmbDEStyle
            // 
            this.cmbDEStyle.Location = new System.Drawing.Point(6, 38);
            this.cmbDEStyle.Name = "cmbDEStyle";
            this.cmbDEStyle.Size = new System.Drawing.Size(150, 22);
            this.tabDaily.Controls.Add(this.cmbDEStyle);
            // 
            // lblDEAutoCon
            // 
            this.lblDEAutoCon.Location = new System.Drawing.Point(162, 38);
            this.lblDEAutoCon.Name = "lblDEAutoCon";
            this.lblDEAutoCon.Size = new System.Drawing.Size(120, 22);
            this.lblDEAutoCon.Text = "DEAuto Con";
            this.lblDEAutoCon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDaily.Controls.Add(this.lblDEAutoCon);
            // 
            // btnReadSaveAll
            // 
            this.btnReadSaveAll.Location = new System.Drawing.Point(414, 38);
            this.btnReadSaveAll.Name = "btnReadSaveAll";
            this.btnReadSaveAll.Size = new System.Drawing.Size(120, 26);
            this.btnReadSaveAll.Text = "Read Save All";
            this.tabReadFile.Controls.Add(this.btnReadSaveAll);
            // 
            // btnReadPre
            // 
            this.btnReadPre.Location = new System.Drawing.Point(540, 38);
            this.btnReadPre.Name = "btnReadPre";
            this.btnReadPre.Size = new System.Drawing.Size(120, 26);
            this.btnReadPre.Text = "Read Pre";
            this.tabReadFile.Controls.Add(this.btnReadPre);
            // 
            // btnReadNext
            // 
            this.btnReadNext.Location = new System.Drawing.Point(666, 38);
            this.btnReadNext.Name = "btnReadNext";
            this.btnReadNext.Size = new System.Drawing.Size(120, 26);
            this.btnReadNext.Text = "Read Next";
            this.tabReadFile.Controls.Add(this.btnReadNext);
            // 
            // btnReviewAvailableDates
            // 
            this.btnReviewAvailableDates.Location = new System.Drawing.Point(520, 6);
            this.btnReviewAvailableDates.Name = "btnReviewAvailableDates";
            this.btnReviewAvailableDates.Size = new System.Drawing.Size(120, 26);
            this.btnReviewAvailableDates.Text = "Review Available Dates";
            this.tabFilterData.Controls.Add(this.btnReviewAvailableDates);
            // 
            // SpShRead
            // 
            this.SpShRead.Location = new System.Drawing.Point(252, 74);
            this.SpShRead.Name = "SpShRead";
            this.SpShRead.Size = new System.Drawing.Size(576, 440);
            this.tabReadFile.Controls.Add(this.SpShRead);
            // 
            // SpShFilter
            // 
            this.SpShFilter.Location = new System.Drawing.Point(824, 74);
            this.SpShFilter.Name = "SpShFilter";
            this.SpShFilter.Size = new System.Drawing.Size(576, 440);
            this.tabFilterData.Controls.Add(this.SpShFilter);
            // 
            // TVReviewFilter
            // 
            this.TVReviewFilter.Location = new System.Drawing.Point(252, 74);
            this.TVReviewFilter.Name = "TVReviewFilter";
            this.TVReviewFilter.Size = new System.Drawing.Size(280, 440);
            this.tabFilterData.Controls.Add(this.TVReviewFilter);
            // 
            // TVReviewMembers
            // 
            this.TVReviewMembers.Location = new System.Drawing.Point(538, 74);
            this.TVReviewMembers.Name = "TVReviewMembers";
            this.TVReviewMembers.Size = new System.Drawing.Size(280, 440);
            this.tabFilterData.Controls.Add(this.TVReviewMembers);
            // 
            // CalRead
            // 
            this.CalRead.Location = new System.Drawing.Point(6, 74);
            this.CalRead.Name = "CalRead";
            this.CalRead.Size = new System.Drawing.Size(240, 180);
            this.tabReadFile.Controls.Add(this.CalRead);
            // 
            // CalReview
            // 
            this.CalReview.Location = new System.Drawing.Point(6, 74);
            this.CalReview.Name = "CalReview";
            this.CalReview.Size = new System.Drawing.Size(240, 180);
            this.tabFilterData.Controls.Add(this.CalReview);
            // 
            // SpShDE
            // 
            this.SpShDE.Location = new System.Drawing.Point(252, 74);
            this.SpShDE.Name = "SpShDE";
            this.SpShDE.Size = new System.Drawing.Size(576, 440);
            this.tabDaily.Controls.Add(this.SpShDE);
            // 
            // lblGenAutoCon
            // 
            this.lblGenAutoCon.Location = new System.Drawing.Point(6, 6);
            this.lblGenAutoCon.Name = "lblGenAutoCon";
            this.lblGenAutoCon.Size = new System.Drawing.Size(120, 22);
            this.lblGenAutoCon.Text = "Gen Auto Con";
            this.lblGenAutoCon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabGeneral.Controls.Add(this.lblGenAutoCon);
            // 
            // cmbGenStyle
            // 
            this.cmbGenStyle.Location = new System.Drawing.Point(132, 6);
            this.cmbGenStyle.Name = "cmbGenStyle";
            this.cmbGenStyle.Size = new System.Drawing.Size(150, 22);
            this.tabGeneral.Controls.Add(this.cmbGenStyle);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(288, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 22);
            this.label3.Text = "Gen Style";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabGeneral.Controls.Add(this.label3);
            // 
            // txtGenDate
            // 
            this.txtGenDate.Location = new System.Drawing.Point(414, 6);
            this.txtGenDate.Name = "txtGenDate";
            this.txtGenDate.Size = new System.Drawing.Size(130, 22);
            this.tabGeneral.Controls.Add(this.txtGenDate);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(550, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 22);
            this.label6.Text = "Gen Date";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabGeneral.Controls.Add(this.label6);
            // 
            // btnGenDatePre
            // 
            this.btnGenDatePre.Location = new System.Drawing.Point(676, 6);
            this.btnGenDatePre.Name = "btnGenDatePre";
            this.btnGenDatePre.Size = new System.Drawing.Size(120, 26);
            this.btnGenDatePre.Text = "Gen Date Pre";
            this.tabGeneral.Controls.Add(this.btnGenDatePre);
            // 
            // btnGenDateNext
            // 
            this.btnGenDateNext.Location = new System.Drawing.Point(802, 6);
            this.btnGenDateNext.Name = "btnGenDateNext";
            this.btnGenDateNext.Size = new System.Drawing.Size(120, 26);
            this.btnGenDateNext.Text = "Gen Date Next";
            this.tabGeneral.Controls.Add(this.btnGenDateNext);
            // 
            // btnGenSave
            // 
            this.btnGenSave.Location = new System.Drawing.Point(928, 6);
            this.btnGenSave.Name = "btnGenSave";
            this.btnGenSave.Size = new System.Drawing.Size(120, 26);
            this.btnGenSave.Text = "Gen Save";
            this.tabGeneral.Controls.Add(this.btnGenSave);
            // 
            // btnGenDelete
            // 
            this.btnGenDelete.Location = new System.Drawing.Point(6, 38);
            this.btnGenDelete.Name = "btnGenDelete";
            this.btnGenDelete.Size = new System.Drawing.Size(120, 26);
            this.btnGenDelete.Text = "Gen Delete";
            this.tabGeneral.Controls.Add(this.btnGenDelete);
            // 
            // btnReadWriteToFileAll
            // 
            this.btnReadWriteToFileAll.Location = new System.Drawing.Point(898, 6);
            this.btnReadWriteToFileAll.Name = "btnReadWriteToFileAll";
            this.btnReadWriteToFileAll.Size = new System.Drawing.Size(120, 26);
            this.btnReadWriteToFileAll.Text = "Read Write To File All";
            this.tabReadFile.Controls.Add(this.btnReadWriteToFileAll);
            // 
            // btnReadDeleteAll
            // 
            this.btnReadDeleteAll.Location = new System.Drawing.Point(6, 38);
            this.btnReadDeleteAll.Name = "btnReadDeleteAll";
            this.btnReadDeleteAll.Size = new System.Drawing.Size(120, 26);
            this.btnReadDeleteAll.Text = "Read Delete All";
            this.tabReadFile.Controls.Add(this.btnReadDeleteAll);
            // 
            // btnReadWriteDate
            // 
            this.btnReadWriteDate.Location = new System.Drawing.Point(132, 38);
            this.btnReadWriteDate.Name = "btnReadWriteDate";
            this.btnReadWriteDate.Size = new System.Drawing.Size(120, 26);
            this.btnReadWriteDate.Text = "Read Write Date";
            this.tabReadFile.Controls.Add(this.btnReadWriteDate);
            // 
            // CalGen
            // 
            this.CalGen.Location = new System.Drawing.Point(6, 74);
            this.CalGen.Name = "CalGen";
            this.CalGen.Size = new System.Drawing.Size(240, 180);
            this.tabGeneral.Controls.Add(this.CalGen);
            // 
            // SpShGen
            // 
            this.SpShGen.Location = new System.Drawing.Point(252, 74);
            this.SpShGen.Name = "SpShGen";
            this.SpShGen.Size = new System.Drawing.Size(576, 440);
            this.tabGeneral.Controls.Add(this.SpShGen);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(6, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 22);
            this.label7.Text = "Gen Date";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabSelectForm.Controls.Add(this.label7);
            // 
            // TVSelectForms
            // 
            this.TVSelectForms.Location = new System.Drawing.Point(6, 38);
            this.TVSelectForms.Name = "TVSelectForms";
            this.TVSelectForms.Size = new System.Drawing.Size(1158, 440);
            this.tabSelectForm.Controls.Add(this.TVSelectForms);
            // 
            // btnRepDailySingleSheet
            // 
            this.btnRepDailySingleSheet.Location = new System.Drawing.Point(6, 6);
            this.btnRepDailySingleSheet.Name = "btnRepDailySingleSheet";
            this.btnRepDailySingleSheet.Size = new System.Drawing.Size(120, 26);
            this.btnRepDailySingleSheet.Text = "Rep Daily Single Sheet";
            this.tabReportAll.Controls.Add(this.btnRepDailySingleSheet);
            // 
            // btnRepAllPrev
            // 
            this.btnRepAllPrev.Location = new System.Drawing.Point(132, 6);
            this.btnRepAllPrev.Name = "btnRepAllPrev";
            this.btnRepAllPrev.Size = new System.Drawing.Size(120, 26);
            this.btnRepAllPrev.Text = "Rep All Prev";
            this.tabReportAll.Controls.Add(this.btnRepAllPrev);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(258, 6);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(120, 22);
            this.label20.Text = "Gen Date";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabReportAll.Controls.Add(this.label20);
            // 
            // txtRepAllDate
            // 
            this.txtRepAllDate.Location = new System.Drawing.Point(384, 6);
            this.txtRepAllDate.Name = "txtRepAllDate";
            this.txtRepAllDate.Size = new System.Drawing.Size(130, 22);
            this.tabReportAll.Controls.Add(this.txtRepAllDate);
            // 
            // btnRepAllNext
            // 
            this.btnRepAllNext.Location = new System.Drawing.Point(520, 6);
            this.btnRepAllNext.Name = "btnRepAllNext";
            this.btnRepAllNext.Size = new System.Drawing.Size(120, 26);
            this.btnRepAllNext.Text = "Rep All Next";
            this.tabReportAll.Controls.Add(this.btnRepAllNext);
            // 
            // xCalReportAll
            // 
            this.xCalReportAll.Location = new System.Drawing.Point(6, 106);
            this.xCalReportAll.Name = "xCalReportAll";
            this.xCalReportAll.Size = new System.Drawing.Size(240, 180);
            this.tabReportAll.Controls.Add(this.xCalReportAll);
            // 
            // SpShRepAll
            // 
            this.SpShRepAll.Location = new System.Drawing.Point(252, 106);
            this.SpShRepAll.Name = "SpShRepAll";
            this.SpShRepAll.Size = new System.Drawing.Size(576, 440);
            this.tabReportAll.Controls.Add(this.SpShRepAll);
            // 
            // btnImagesDatePre
            // 
            this.btnImagesDatePre.Location = new System.Drawing.Point(6, 6);
            this.btnImagesDatePre.Name = "btnImagesDatePre";
            this.btnImagesDatePre.Size = new System.Drawing.Size(120, 26);
            this.btnImagesDatePre.Text = "Images Date Pre";
            this.tabImages.Controls.Add(this.btnImagesDatePre);
            // 
            // txtImagesDate
            // 
            this.txtImagesDate.Location = new System.Drawing.Point(132, 6);
            this.txtImagesDate.Name = "txtImagesDate";
            this.txtImagesDate.Size = new System.Drawing.Size(130, 22);
            this.tabImages.Controls.Add(this.txtImagesDate);
            // 
            // btnImagesDateNext
            // 
            this.btnImagesDateNext.Location = new System.Drawing.Point(268, 6);
            this.btnImagesDateNext.Name = "btnImagesDateNext";
            this.btnImagesDateNext.Size = new System.Drawing.Size(120, 26);
            this.btnImagesDateNext.Text = "Images Date Next";
            this.tabImages.Controls.Add(this.btnImagesDateNext);
            // 
            // rbtnImagesDay
            // 
            this.rbtnImagesDay.Location = new System.Drawing.Point(394, 6);
            this.rbtnImagesDay.Name = "rbtnImagesDay";
            this.rbtnImagesDay.Size = new System.Drawing.Size(140, 22);
            this.rbtnImagesDay.Text = "Images Day";
            this.tabImages.Controls.Add(this.rbtnImagesDay);
            // 
            // rbtnImagesMonth
            // 
            this.rbtnImagesMonth.Location = new System.Drawing.Point(540, 6);
            this.rbtnImagesMonth.Name = "rbtnImagesMonth";
            this.rbtnImagesMonth.Size = new System.Drawing.Size(140, 22);
            this.rbtnImagesMonth.Text = "Images Month";
            this.tabImages.Controls.Add(this.rbtnImagesMonth);
            // 
            // btnImagesShow
            // 
            this.btnImagesShow.Location = new System.Drawing.Point(686, 6);
            this.btnImagesShow.Name = "btnImagesShow";
            this.btnImagesShow.Size = new System.Drawing.Size(120, 26);
            this.btnImagesShow.Text = "Images Show";
            this.tabImages.Controls.Add(this.btnImagesShow);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(812, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 22);
            this.label1.Text = "Images Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabImages.Controls.Add(this.label1);
            // 
            // chkImagesSaveToLocal
            // 
            this.chkImagesSaveToLocal.Location = new System.Drawing.Point(938, 6);
            this.chkImagesSaveToLocal.Name = "chkImagesSaveToLocal";
            this.chkImagesSaveToLocal.Size = new System.Drawing.Size(140, 22);
            this.chkImagesSaveToLocal.Text = "Images Save To Local";
            this.tabImages.Controls.Add(this.chkImagesSaveToLocal);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 38);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 22);
            this.label5.Text = "Rep All Proc SS";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabReportAll.Controls.Add(this.label5);
            // 
            // cmbRepAllProcSS
            // 
            this.cmbRepAllProcSS.Location = new System.Drawing.Point(132, 38);
            this.cmbRepAllProcSS.Name = "cmbRepAllProcSS";
            this.cmbRepAllProcSS.Size = new System.Drawing.Size(150, 22);
            this.tabReportAll.Controls.Add(this.cmbRepAllProcSS);
            // 
            // btnRepMonthlyMulSheets
            // 
            this.btnRepMonthlyMulSheets.Location = new System.Drawing.Point(510, 70);
            this.btnRepMonthlyMulSheets.Name = "btnRepMonthlyMulSheets";
            this.btnRepMonthlyMulSheets.Size = new System.Drawing.Size(120, 26);
            this.btnRepMonthlyMulSheets.Text = "Rep Monthly Mul Sheets";
            this.tabReportAll.Controls.Add(this.btnRepMonthlyMulSheets);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(288, 38);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 22);
            this.label10.Text = "Rep All Proc";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabReportAll.Controls.Add(this.label10);
            // 
            // cmbRepAllProc
            // 
            this.cmbRepAllProc.Location = new System.Drawing.Point(414, 38);
            this.cmbRepAllProc.Name = "cmbRepAllProc";
            this.cmbRepAllProc.Size = new System.Drawing.Size(150, 22);
            this.tabReportAll.Controls.Add(this.cmbRepAllProc);
            // 
            // btnRepDailyMulSheets
            // 
            this.btnRepDailyMulSheets.Location = new System.Drawing.Point(6, 70);
            this.btnRepDailyMulSheets.Name = "btnRepDailyMulSheets";
            this.btnRepDailyMulSheets.Size = new System.Drawing.Size(120, 26);
            this.btnRepDailyMulSheets.Text = "Rep Daily Mul Sheets";
            this.tabReportAll.Controls.Add(this.btnRepDailyMulSheets);
            // 
            // btnImagesOpen
            // 
            this.btnImagesOpen.Location = new System.Drawing.Point(822, 38);
            this.btnImagesOpen.Name = "btnImagesOpen";
            this.btnImagesOpen.Size = new System.Drawing.Size(120, 26);
            this.btnImagesOpen.Text = "Images Open";
            this.tabImages.Controls.Add(this.btnImagesOpen);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(948, 38);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 22);
            this.label12.Text = "Rep All Proc";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabImages.Controls.Add(this.label12);
            // 
            // btnRepMonthlySingleProc
            // 
            this.btnRepMonthlySingleProc.Location = new System.Drawing.Point(258, 70);
            this.btnRepMonthlySingleProc.Name = "btnRepMonthlySingleProc";
            this.btnRepMonthlySingleProc.Size = new System.Drawing.Size(120, 26);
            this.btnRepMonthlySingleProc.Text = "Rep Monthly Single Proc";
            this.tabReportAll.Controls.Add(this.btnRepMonthlySingleProc);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(258, 70);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 22);
            this.label13.Text = "Rep All Proc";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabImages.Controls.Add(this.label13);
            // 
            // btnRepMonthlyMulSheet
            // 
            this.btnRepMonthlyMulSheet.Location = new System.Drawing.Point(384, 70);
            this.btnRepMonthlyMulSheet.Name = "btnRepMonthlyMulSheet";
            this.btnRepMonthlyMulSheet.Size = new System.Drawing.Size(120, 26);
            this.btnRepMonthlyMulSheet.Text = "Rep Monthly Mul Sheet";
            this.tabReportAll.Controls.Add(this.btnRepMonthlyMulSheet);
            // 
            // lblReviewSel
            // 
            this.lblReviewSel.Location = new System.Drawing.Point(716, 38);
            this.lblReviewSel.Name = "lblReviewSel";
            this.lblReviewSel.Size = new System.Drawing.Size(120, 22);
            this.lblReviewSel.Text = "Review Sel";
            this.lblReviewSel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabFilterData.Controls.Add(this.lblReviewSel);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(636, 70);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(120, 22);
            this.label14.Text = "Rep All Proc";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabImages.Controls.Add(this.label14);
            // 
            // rbtReviewAll
            // 
            this.rbtReviewAll.Location = new System.Drawing.Point(6, 38);
            this.rbtReviewAll.Name = "rbtReviewAll";
            this.rbtReviewAll.Size = new System.Drawing.Size(140, 22);
            this.rbtReviewAll.Text = "Review All";
            this.tabFilterData.Controls.Add(this.rbtReviewAll);
            // 
            // rbtReviewDate
            // 
            this.rbtReviewDate.Location = new System.Drawing.Point(152, 38);
            this.rbtReviewDate.Name = "rbtReviewDate";
            this.rbtReviewDate.Size = new System.Drawing.Size(140, 22);
            this.rbtReviewDate.Text = "Review Date";
            this.tabFilterData.Controls.Add(this.rbtReviewDate);
            // 
            // rbtReviewMonth
            // 
            this.rbtReviewMonth.Location = new System.Drawing.Point(298, 38);
            this.rbtReviewMonth.Name = "rbtReviewMonth";
            this.rbtReviewMonth.Size = new System.Drawing.Size(140, 22);
            this.rbtReviewMonth.Text = "Review Month";
            this.tabFilterData.Controls.Add(this.rbtReviewMonth);
            // 
            // lblReviewDateRange
            // 
            this.lblReviewDateRange.Location = new System.Drawing.Point(590, 38);
            this.lblReviewDateRange.Name = "lblReviewDateRange";
            this.lblReviewDateRange.Size = new System.Drawing.Size(120, 22);
            this.lblReviewDateRange.Text = "Review Date Range";
            this.lblReviewDateRange.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabFilterData.Controls.Add(this.lblReviewDateRange);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(278, 102);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(120, 22);
            this.label15.Text = "Rep All Proc";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabImages.Controls.Add(this.label15);
            // 
            // rbtReviewRange
            // 
            this.rbtReviewRange.Location = new System.Drawing.Point(444, 38);
            this.rbtReviewRange.Name = "rbtReviewRange";
            this.rbtReviewRange.Size = new System.Drawing.Size(140, 22);
            this.rbtReviewRange.Text = "Review Range";
            this.tabFilterData.Controls.Add(this.rbtReviewRange);
            // 
            // xCalImages
            // 
            this.xCalImages.Location = new System.Drawing.Point(6, 134);
            this.xCalImages.Name = "xCalImages";
            this.xCalImages.Size = new System.Drawing.Size(240, 180);
            this.tabImages.Controls.Add(this.xCalImages);
            // 
            // TVImagesSelection
            // 
            this.TVImagesSelection.Location = new System.Drawing.Point(252, 134);
            this.TVImagesSelection.Name = "TVImagesSelection";
            this.TVImagesSelection.Size = new System.Drawing.Size(380, 440);
            this.tabImages.Controls.Add(this.TVImagesSelection);
            // 
            // SpShImages
            // 
            this.SpShImages.Location = new System.Drawing.Point(638, 134);
            this.SpShImages.Name = "SpShImages";
            this.SpShImages.Size = new System.Drawing.Size(380, 440);
            this.tabImages.Controls.Add(this.SpShImages);
            // 
            // PB
            // 
            this.PB.Location = new System.Drawing.Point(6, 580);
            this.PB.Name = "PB";
            this.PB.Size = new System.Drawing.Size(380, 440);
            this.tabImages.Controls.Add(this.PB);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(6, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(120, 22);
            this.label16.Text = "Rep All Proc";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMoveData.Controls.Add(this.label16);
            // 
            // btnMDSave9
            // 
            this.btnMDSave9.Location = new System.Drawing.Point(132, 6);
            this.btnMDSave9.Name = "btnMDSave9";
            this.btnMDSave9.Size = new System.Drawing.Size(120, 26);
            this.btnMDSave9.Text = "MDSave 9";
            this.tabMoveData.Controls.Add(this.btnMDSave9);
            // 
            // btnMDShow9
            // 
            this.btnMDShow9.Location = new System.Drawing.Point(258, 6);
            this.btnMDShow9.Name = "btnMDShow9";
            this.btnMDShow9.Size = new System.Drawing.Size(120, 26);
            this.btnMDShow9.Text = "MDShow 9";
            this.tabMoveData.Controls.Add(this.btnMDShow9);
            // 
            // btnMDShowAll6
            // 
            this.btnMDShowAll6.Location = new System.Drawing.Point(384, 6);
            this.btnMDShowAll6.Name = "btnMDShowAll6";
            this.btnMDShowAll6.Size = new System.Drawing.Size(120, 26);
            this.btnMDShowAll6.Text = "MDShow All 6";
            this.tabMoveData.Controls.Add(this.btnMDShowAll6);
            // 
            // btnMDSave6
            // 
            this.btnMDSave6.Location = new System.Drawing.Point(510, 6);
            this.btnMDSave6.Name = "btnMDSave6";
            this.btnMDSave6.Size = new System.Drawing.Size(120, 26);
            this.btnMDSave6.Text = "MDSave 6";
            this.tabMoveData.Controls.Add(this.btnMDSave6);
            // 
            // rbtMDOrderByItem
            // 
            this.rbtMDOrderByItem.Location = new System.Drawing.Point(636, 6);
            this.rbtMDOrderByItem.Name = "rbtMDOrderByItem";
            this.rbtMDOrderByItem.Size = new System.Drawing.Size(140, 22);
            this.rbtMDOrderByItem.Text = "MDOrder By Item";
            this.tabMoveData.Controls.Add(this.rbtMDOrderByItem);
            // 
            // rbtMDOrderByProc2
            // 
            this.rbtMDOrderByProc2.Location = new System.Drawing.Point(782, 6);
            this.rbtMDOrderByProc2.Name = "rbtMDOrderByProc2";
            this.rbtMDOrderByProc2.Size = new System.Drawing.Size(140, 22);
            this.rbtMDOrderByProc2.Text = "MDOrder By Proc 2";
            this.tabMoveData.Controls.Add(this.rbtMDOrderByProc2);
            // 
            // rbtMDOrderByProc1
            // 
            this.rbtMDOrderByProc1.Location = new System.Drawing.Point(928, 6);
            this.rbtMDOrderByProc1.Name = "rbtMDOrderByProc1";
            this.rbtMDOrderByProc1.Size = new System.Drawing.Size(140, 22);
            this.rbtMDOrderByProc1.Text = "MDOrder By Proc 1";
            this.tabMoveData.Controls.Add(this.rbtMDOrderByProc1);
            // 
            // rbtMDOrderByRes
            // 
            this.rbtMDOrderByRes.Location = new System.Drawing.Point(6, 38);
            this.rbtMDOrderByRes.Name = "rbtMDOrderByRes";
            this.rbtMDOrderByRes.Size = new System.Drawing.Size(140, 22);
            this.rbtMDOrderByRes.Text = "MDOrder By Res";
            this.tabMoveData.Controls.Add(this.rbtMDOrderByRes);
            // 
            // btnMDWrite
            // 
            this.btnMDWrite.Location = new System.Drawing.Point(152, 38);
            this.btnMDWrite.Name = "btnMDWrite";
            this.btnMDWrite.Size = new System.Drawing.Size(120, 26);
            this.btnMDWrite.Text = "MDWrite";
            this.tabMoveData.Controls.Add(this.btnMDWrite);
            // 
            // TVMD
            // 
            this.TVMD.Location = new System.Drawing.Point(6, 74);
            this.TVMD.Name = "TVMD";
            this.TVMD.Size = new System.Drawing.Size(576, 440);
            this.tabMoveData.Controls.Add(this.TVMD);
            // 
            // SpShMD
            // 
            this.SpShMD.Location = new System.Drawing.Point(588, 74);
            this.SpShMD.Name = "SpShMD";
            this.SpShMD.Size = new System.Drawing.Size(576, 440);
            this.tabMoveData.Controls.Add(this.SpShMD);
            // 
            // btnMEDelete
            // 
            this.btnMEDelete.Location = new System.Drawing.Point(6, 6);
            this.btnMEDelete.Name = "btnMEDelete";
            this.btnMEDelete.Size = new System.Drawing.Size(120, 26);
            this.btnMEDelete.Text = "MEDelete";
            this.tabMiscEntry.Controls.Add(this.btnMEDelete);
            // 
            // lblMEAutoCon
            // 
            this.lblMEAutoCon.Location = new System.Drawing.Point(132, 6);
            this.lblMEAutoCon.Name = "lblMEAutoCon";
            this.lblMEAutoCon.Size = new System.Drawing.Size(120, 22);
            this.lblMEAutoCon.Text = "MEAuto Con";
            this.lblMEAutoCon.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMiscEntry.Controls.Add(this.lblMEAutoCon);
            // 
            // txtMEDate
            // 
            this.txtMEDate.Location = new System.Drawing.Point(258, 6);
            this.txtMEDate.Name = "txtMEDate";
            this.txtMEDate.Size = new System.Drawing.Size(130, 22);
            this.tabMiscEntry.Controls.Add(this.txtMEDate);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(394, 6);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(120, 22);
            this.label23.Text = "MEDate";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMiscEntry.Controls.Add(this.label23);
            // 
            // btnMEDatePrev
            // 
            this.btnMEDatePrev.Location = new System.Drawing.Point(520, 6);
            this.btnMEDatePrev.Name = "btnMEDatePrev";
            this.btnMEDatePrev.Size = new System.Drawing.Size(120, 26);
            this.btnMEDatePrev.Text = "MEDate Prev";
            this.tabMiscEntry.Controls.Add(this.btnMEDatePrev);
            // 
            // btnMEDateNext
            // 
            this.btnMEDateNext.Location = new System.Drawing.Point(646, 6);
            this.btnMEDateNext.Name = "btnMEDateNext";
            this.btnMEDateNext.Size = new System.Drawing.Size(120, 26);
            this.btnMEDateNext.Text = "MEDate Next";
            this.tabMiscEntry.Controls.Add(this.btnMEDateNext);
            // 
            // btnMESave
            // 
            this.btnMESave.Location = new System.Drawing.Point(772, 6);
            this.btnMESave.Name = "btnMESave";
            this.btnMESave.Size = new System.Drawing.Size(120, 26);
            this.btnMESave.Text = "MESave";
            this.tabMiscEntry.Controls.Add(this.btnMESave);
            // 
            // btnGenUpdate
            // 
            this.btnGenUpdate.Location = new System.Drawing.Point(132, 38);
            this.btnGenUpdate.Name = "btnGenUpdate";
            this.btnGenUpdate.Size = new System.Drawing.Size(120, 26);
            this.btnGenUpdate.Text = "Gen Update";
            this.tabGeneral.Controls.Add(this.btnGenUpdate);
            // 
            // CalME
            // 
            this.CalME.Location = new System.Drawing.Point(6, 42);
            this.CalME.Name = "CalME";
            this.CalME.Size = new System.Drawing.Size(240, 180);
            this.tabMiscEntry.Controls.Add(this.CalME);
            // 
            // SpShME
            // 
            this.SpShME.Location = new System.Drawing.Point(252, 42);
            this.SpShME.Name = "SpShME";
            this.SpShME.Size = new System.Drawing.Size(576, 440);
            this.tabMiscEntry.Controls.Add(this.SpShME);
            // 
            // btnApproval1Cancel
            // 
            this.btnApproval1Cancel.Location = new System.Drawing.Point(6, 6);
            this.btnApproval1Cancel.Name = "btnApproval1Cancel";
            this.btnApproval1Cancel.Size = new System.Drawing.Size(120, 26);
            this.btnApproval1Cancel.Text = "Approval 1Cancel";
            this.tabApproval1.Controls.Add(this.btnApproval1Cancel);
            // 
            // txtApproval1Date
            // 
            this.txtApproval1Date.Location = new System.Drawing.Point(132, 6);
            this.txtApproval1Date.Name = "txtApproval1Date";
            this.txtApproval1Date.Size = new System.Drawing.Size(130, 22);
            this.tabApproval1.Controls.Add(this.txtApproval1Date);
            // 
            // btnApproval1Approve
            // 
            this.btnApproval1Approve.Location = new System.Drawing.Point(268, 6);
            this.btnApproval1Approve.Name = "btnApproval1Approve";
            this.btnApproval1Approve.Size = new System.Drawing.Size(120, 26);
            this.btnApproval1Approve.Text = "Approval 1Approve";
            this.tabApproval1.Controls.Add(this.btnApproval1Approve);
            // 
            // btnApproval1DateNext
            // 
            this.btnApproval1DateNext.Location = new System.Drawing.Point(394, 6);
            this.btnApproval1DateNext.Name = "btnApproval1DateNext";
            this.btnApproval1DateNext.Size = new System.Drawing.Size(120, 26);
            this.btnApproval1DateNext.Text = "Approval 1Date Next";
            this.tabApproval1.Controls.Add(this.btnApproval1DateNext);
            // 
            // btnApproval1DatePre
            // 
            this.btnApproval1DatePre.Location = new System.Drawing.Point(520, 6);
            this.btnApproval1DatePre.Name = "btnApproval1DatePre";
            this.btnApproval1DatePre.Size = new System.Drawing.Size(120, 26);
            this.btnApproval1DatePre.Text = "Approval 1Date Pre";
            this.tabApproval1.Controls.Add(this.btnApproval1DatePre);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(646, 6);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(120, 22);
            this.label21.Text = "Approval 1Gen Style";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabApproval1.Controls.Add(this.label21);
            // 
            // cmbApproval1GenStyle
            // 
            this.cmbApproval1GenStyle.Location = new System.Drawing.Point(772, 6);
            this.cmbApproval1GenStyle.Name = "cmbApproval1GenStyle";
            this.cmbApproval1GenStyle.Size = new System.Drawing.Size(150, 22);
            this.tabApproval1.Controls.Add(this.cmbApproval1GenStyle);
            // 
            // xCalApproval1Date
            // 
            this.xCalApproval1Date.Location = new System.Drawing.Point(6, 42);
            this.xCalApproval1Date.Name = "xCalApproval1Date";
            this.xCalApproval1Date.Size = new System.Drawing.Size(240, 180);
            this.tabApproval1.Controls.Add(this.xCalApproval1Date);
            // 
            // SpShApproval1
            // 
            this.SpShApproval1.Location = new System.Drawing.Point(252, 42);
            this.SpShApproval1.Name = "SpShApproval1";
            this.SpShApproval1.Size = new System.Drawing.Size(576, 440);
            this.tabApproval1.Controls.Add(this.SpShApproval1);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(6, 6);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(120, 22);
            this.label22.Text = "Approval 2Gen Style";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabApproval2.Controls.Add(this.label22);
            // 
            // cmbApproval2GenStyle
            // 
            this.cmbApproval2GenStyle.Location = new System.Drawing.Point(132, 6);
            this.cmbApproval2GenStyle.Name = "cmbApproval2GenStyle";
            this.cmbApproval2GenStyle.Size = new System.Drawing.Size(150, 22);
            this.tabApproval2.Controls.Add(this.cmbApproval2GenStyle);
            // 
            // btnApproval2Cancel
            // 
            this.btnApproval2Cancel.Location = new System.Drawing.Point(288, 6);
            this.btnApproval2Cancel.Name = "btnApproval2Cancel";
            this.btnApproval2Cancel.Size = new System.Drawing.Size(120, 26);
            this.btnApproval2Cancel.Text = "Approval 2Cancel";
            this.tabApproval2.Controls.Add(this.btnApproval2Cancel);
            // 
            // txtApproval2Date
            // 
            this.txtApproval2Date.Location = new System.Drawing.Point(414, 6);
            this.txtApproval2Date.Name = "txtApproval2Date";
            this.txtApproval2Date.Size = new System.Drawing.Size(130, 22);
            this.tabApproval2.Controls.Add(this.txtApproval2Date);
            // 
            // btnApproval2Approve
            // 
            this.btnApproval2Approve.Location = new System.Drawing.Point(550, 6);
            this.btnApproval2Approve.Name = "btnApproval2Approve";
            this.btnApproval2Approve.Size = new System.Drawing.Size(120, 26);
            this.btnApproval2Approve.Text = "Approval 2Approve";
            this.tabApproval2.Controls.Add(this.btnApproval2Approve);
            // 
            // btnApproval2DateNext
            // 
            this.btnApproval2DateNext.Location = new System.Drawing.Point(676, 6);
            this.btnApproval2DateNext.Name = "btnApproval2DateNext";
            this.btnApproval2DateNext.Size = new System.Drawing.Size(120, 26);
            this.btnApproval2DateNext.Text = "Approval 2Date Next";
            this.tabApproval2.Controls.Add(this.btnApproval2DateNext);
            // 
            // btnApproval2DatePre
            // 
            this.btnApproval2DatePre.Location = new System.Drawing.Point(802, 6);
            this.btnApproval2DatePre.Name = "btnApproval2DatePre";
            this.btnApproval2DatePre.Size = new System.Drawing.Size(120, 26);
            this.btnApproval2DatePre.Text = "Approval 2Date Pre";
            this.tabApproval2.Controls.Add(this.btnApproval2DatePre);
            // 
            // xCalApproval2
            // 
            this.xCalApproval2.Location = new System.Drawing.Point(6, 42);
            this.xCalApproval2.Name = "xCalApproval2";
            this.xCalApproval2.Size = new System.Drawing.Size(240, 180);
            this.tabApproval2.Controls.Add(this.xCalApproval2);
            // 
            // SpShApproval2
            // 
            this.SpShApproval2.Location = new System.Drawing.Point(252, 42);
            this.SpShApproval2.Name = "SpShApproval2";
            this.SpShApproval2.Size = new System.Drawing.Size(576, 440);
            this.tabApproval2.Controls.Add(this.SpShApproval2);
            // 
            // txtDPRDate
            // 
            this.txtDPRDate.Location = new System.Drawing.Point(6, 6);
            this.txtDPRDate.Name = "txtDPRDate";
            this.txtDPRDate.Size = new System.Drawing.Size(130, 22);
            this.tabByDPR.Controls.Add(this.txtDPRDate);
            // 
            // btnDPRDateNext
            // 
            this.btnDPRDateNext.Location = new System.Drawing.Point(142, 6);
            this.btnDPRDateNext.Name = "btnDPRDateNext";
            this.btnDPRDateNext.Size = new System.Drawing.Size(120, 26);
            this.btnDPRDateNext.Text = "DPRDate Next";
            this.tabByDPR.Controls.Add(this.btnDPRDateNext);
            // 
            // btnDPRDatePre
            // 
            this.btnDPRDatePre.Location = new System.Drawing.Point(268, 6);
            this.btnDPRDatePre.Name = "btnDPRDatePre";
            this.btnDPRDatePre.Size = new System.Drawing.Size(120, 26);
            this.btnDPRDatePre.Text = "DPRDate Pre";
            this.tabByDPR.Controls.Add(this.btnDPRDatePre);
            // 
            // btnDPRRTUpdate
            // 
            this.btnDPRRTUpdate.Location = new System.Drawing.Point(394, 6);
            this.btnDPRRTUpdate.Name = "btnDPRRTUpdate";
            this.btnDPRRTUpdate.Size = new System.Drawing.Size(120, 26);
            this.btnDPRRTUpdate.Text = "DPRRTUpdate";
            this.tabByDPR.Controls.Add(this.btnDPRRTUpdate);
            // 
            // btnDPRRTDelete
            // 
            this.btnDPRRTDelete.Location = new System.Drawing.Point(520, 6);
            this.btnDPRRTDelete.Name = "btnDPRRTDelete";
            this.btnDPRRTDelete.Size = new System.Drawing.Size(120, 26);
            this.btnDPRRTDelete.Text = "DPRRTDelete";
            this.tabByDPR.Controls.Add(this.btnDPRRTDelete);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(646, 6);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(120, 22);
            this.label27.Text = "DPRStyle";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabByDPR.Controls.Add(this.label27);
            // 
            // cmbDPRStyle
            // 
            this.cmbDPRStyle.Location = new System.Drawing.Point(772, 6);
            this.cmbDPRStyle.Name = "cmbDPRStyle";
            this.cmbDPRStyle.Size = new System.Drawing.Size(150, 22);
            this.tabByDPR.Controls.Add(this.cmbDPRStyle);
            // 
            // btnDPRRTSave
            // 
            this.btnDPRRTSave.Location = new System.Drawing.Point(928, 6);
            this.btnDPRRTSave.Name = "btnDPRRTSave";
            this.btnDPRRTSave.Size = new System.Drawing.Size(120, 26);
            this.btnDPRRTSave.Text = "DPRRTSave";
            this.tabByDPR.Controls.Add(this.btnDPRRTSave);
            // 
            // btnGenWriteAll
            // 
            this.btnGenWriteAll.Location = new System.Drawing.Point(258, 38);
            this.btnGenWriteAll.Name = "btnGenWriteAll";
            this.btnGenWriteAll.Size = new System.Drawing.Size(120, 26);
            this.btnGenWriteAll.Text = "Gen Write All";
            this.tabGeneral.Controls.Add(this.btnGenWriteAll);
            // 
            // btnGenReadAll
            // 
            this.btnGenReadAll.Location = new System.Drawing.Point(384, 38);
            this.btnGenReadAll.Name = "btnGenReadAll";
            this.btnGenReadAll.Size = new System.Drawing.Size(120, 26);
            this.btnGenReadAll.Text = "Gen Read All";
            this.tabGeneral.Controls.Add(this.btnGenReadAll);
            // 
            // btnDPRRTSaveAllByDPRID
            // 
            this.btnDPRRTSaveAllByDPRID.Location = new System.Drawing.Point(258, 38);
            this.btnDPRRTSaveAllByDPRID.Name = "btnDPRRTSaveAllByDPRID";
            this.btnDPRRTSaveAllByDPRID.Size = new System.Drawing.Size(120, 26);
            this.btnDPRRTSaveAllByDPRID.Text = "DPRRTSave All By DPRID";
            this.tabByDPR.Controls.Add(this.btnDPRRTSaveAllByDPRID);
            // 
            // btnDPRReadFile
            // 
            this.btnDPRReadFile.Location = new System.Drawing.Point(384, 38);
            this.btnDPRReadFile.Name = "btnDPRReadFile";
            this.btnDPRReadFile.Size = new System.Drawing.Size(120, 26);
            this.btnDPRReadFile.Text = "DPRRead File";
            this.tabByDPR.Controls.Add(this.btnDPRReadFile);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(510, 38);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(120, 22);
            this.label24.Text = "DPRPhases";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabByDPR.Controls.Add(this.label24);
            // 
            // cmbDPRPhases
            // 
            this.cmbDPRPhases.Location = new System.Drawing.Point(636, 38);
            this.cmbDPRPhases.Name = "cmbDPRPhases";
            this.cmbDPRPhases.Size = new System.Drawing.Size(150, 22);
            this.tabByDPR.Controls.Add(this.cmbDPRPhases);
            // 
            // btnReadShowAll
            // 
            this.btnReadShowAll.Location = new System.Drawing.Point(258, 38);
            this.btnReadShowAll.Name = "btnReadShowAll";
            this.btnReadShowAll.Size = new System.Drawing.Size(120, 26);
            this.btnReadShowAll.Text = "Read Show All";
            this.tabReadFile.Controls.Add(this.btnReadShowAll);
            // 
            // btnDailyRepAllShowByProc
            // 
            this.btnDailyRepAllShowByProc.Location = new System.Drawing.Point(132, 70);
            this.btnDailyRepAllShowByProc.Name = "btnDailyRepAllShowByProc";
            this.btnDailyRepAllShowByProc.Size = new System.Drawing.Size(120, 26);
            this.btnDailyRepAllShowByProc.Text = "Daily Rep All Show By Proc";
            this.tabReportAll.Controls.Add(this.btnDailyRepAllShowByProc);
            // 
            // xDPRCalender
            // 
            this.xDPRCalender.Location = new System.Drawing.Point(6, 106);
            this.xDPRCalender.Name = "xDPRCalender";
            this.xDPRCalender.Size = new System.Drawing.Size(240, 180);
            this.tabByDPR.Controls.Add(this.xDPRCalender);
            // 
            // SpShDPR
            // 
            this.SpShDPR.Location = new System.Drawing.Point(252, 106);
            this.SpShDPR.Name = "SpShDPR";
            this.SpShDPR.Size = new System.Drawing.Size(380, 440);
            this.tabByDPR.Controls.Add(this.SpShDPR);
            // 
            // SpShDPRRT
            // 
            this.SpShDPRRT.Location = new System.Drawing.Point(638, 106);
            this.SpShDPRRT.Name = "SpShDPRRT";
            this.SpShDPRRT.Size = new System.Drawing.Size(380, 440);
            this.tabByDPR.Controls.Add(this.SpShDPRRT);
            // 
            // SpShTemp
            // 
            this.SpShTemp.Location = new System.Drawing.Point(834, 74);
            this.SpShTemp.Name = "SpShTemp";
            this.SpShTemp.Size = new System.Drawing.Size(330, 440);
            this.SpShTemp.Visible = false;
            this.tabGeneral.Controls.Add(this.SpShTemp);
            // 
            // TC
            // 
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Controls.Add(this.tabDaily);
            this.TC.Controls.Add(this.tabFilterData);
            this.TC.Controls.Add(this.tabReadFile);
            this.TC.Controls.Add(this.tabGeneral);
            this.TC.Controls.Add(this.tabSelectForm);
            this.TC.Controls.Add(this.tabReportAll);
            this.TC.Controls.Add(this.tabImages);
            this.TC.Controls.Add(this.tabMoveData);
            this.TC.Controls.Add(this.tabMiscEntry);
            this.TC.Controls.Add(this.tabApproval1);
            this.TC.Controls.Add(this.tabApproval2);
            this.TC.Controls.Add(this.tabByDPR);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            // 
            // tabDaily
            // 
            this.tabDaily.AutoScroll = true;
            this.tabDaily.Name = "tabDaily";
            this.tabDaily.Text = "Daily";
            this.tabDaily.UseVisualStyleBackColor = true;
            // 
            // tabFilterData
            // 
            this.tabFilterData.AutoScroll = true;
            this.tabFilterData.Name = "tabFilterData";
            this.tabFilterData.Text = "Filter Data";
            this.tabFilterData.UseVisualStyleBackColor = true;
            // 
            // tabReadFile
            // 
            this.tabReadFile.AutoScroll = true;
            this.tabReadFile.Name = "tabReadFile";
            this.tabReadFile.Text = "Read File";
            this.tabReadFile.UseVisualStyleBackColor = true;
            // 
            // tabGeneral
            // 
            this.tabGeneral.AutoScroll = true;
            this.tabGeneral.Name = "tabGeneral";
            this.tabGeneral.Text = "General";
            this.tabGeneral.UseVisualStyleBackColor = true;
            // 
            // tabSelectForm
            // 
            this.tabSelectForm.AutoScroll = true;
            this.tabSelectForm.Name = "tabSelectForm";
            this.tabSelectForm.Text = "Select Form";
            this.tabSelectForm.UseVisualStyleBackColor = true;
            // 
            // tabReportAll
            // 
            this.tabReportAll.AutoScroll = true;
            this.tabReportAll.Name = "tabReportAll";
            this.tabReportAll.Text = "Report All";
            this.tabReportAll.UseVisualStyleBackColor = true;
            // 
            // tabImages
            // 
            this.tabImages.AutoScroll = true;
            this.tabImages.Name = "tabImages";
            this.tabImages.Text = "Images";
            this.tabImages.UseVisualStyleBackColor = true;
            // 
            // tabMoveData
            // 
            this.tabMoveData.AutoScroll = true;
            this.tabMoveData.Name = "tabMoveData";
            this.tabMoveData.Text = "Move Data";
            this.tabMoveData.UseVisualStyleBackColor = true;
            // 
            // tabMiscEntry
            // 
            this.tabMiscEntry.AutoScroll = true;
            this.tabMiscEntry.Name = "tabMiscEntry";
            this.tabMiscEntry.Text = "Misc Entry";
            this.tabMiscEntry.UseVisualStyleBackColor = true;
            // 
            // tabApproval1
            // 
            this.tabApproval1.AutoScroll = true;
            this.tabApproval1.Name = "tabApproval1";
            this.tabApproval1.Text = "Approval 1";
            this.tabApproval1.UseVisualStyleBackColor = true;
            // 
            // tabApproval2
            // 
            this.tabApproval2.AutoScroll = true;
            this.tabApproval2.Name = "tabApproval2";
            this.tabApproval2.Text = "Approval 2";
            this.tabApproval2.UseVisualStyleBackColor = true;
            // 
            // tabByDPR
            // 
            this.tabByDPR.AutoScroll = true;
            this.tabByDPR.Name = "tabByDPR";
            this.tabByDPR.Text = "By DPR";
            this.tabByDPR.UseVisualStyleBackColor = true;
            // 
            // events
            // 
            this.TVReviewFilter.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVReviewFilter.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVReviewMembers.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVReviewMembers.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVSelectForms.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVSelectForms.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVImagesSelection.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVImagesSelection.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVMD.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVMD.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.SpShGen.CustomDrawColumnHeader += new DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventHandler(this.SpSh_CustomDrawColumnHeader);
            this.SpShDE.CustomDrawColumnHeader += new DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventHandler(this.SpSh_CustomDrawColumnHeader);
            this.SpShRead.CustomDrawColumnHeader += new DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventHandler(this.SpSh_CustomDrawColumnHeader);
            this.SpShFilter.CustomDrawColumnHeader += new DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventHandler(this.SpSh_CustomDrawColumnHeader);
            this.TVSelectForms.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSelectForms_AfterSelect);
            this.btnRepAllPrev.Click += new System.EventHandler(this.btnDailyRepAllPrev_Click);
            this.btnRepAllNext.Click += new System.EventHandler(this.btnDailyRepAllNext_Click);
            this.txtRepAllDate.DoubleClick += new System.EventHandler(this.txtDailyRepAllDate_DoubleClick);
            this.xCalReportAll.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalDailyReportAll_DateSelected);
            this.btnRepDailySingleSheet.Click += new System.EventHandler(this.btnDailyRepAllSingleSheet_Click);
            this.btnRepDailyMulSheets.Click += new System.EventHandler(this.btnDailyRepAllSepSheets_Click);
            this.SpShRepAll.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShDailyRepAll_PopupMenuShowing);
            this.cmbRepAllProcSS.SelectedIndexChanged += new System.EventHandler(this.cmbDailyRepAllProcSS_SelectedIndexChanged);
            this.cmbRepAllProc.SelectedIndexChanged += new System.EventHandler(this.cmbDailyRepAllProc_SelectedIndexChanged);
            this.btnRepMonthlySingleProc.Click += new System.EventHandler(this.btnRepMonthlySingleSheet_Click);
            this.cmbUserDataDateMonthAll.SelectedIndexChanged += new System.EventHandler(this.cmbUserDataDateMonthAll_SelectedIndexChanged);
            this.btnDailyRepAllShowByProc.Click += new System.EventHandler(this.btnDailyRepAllShowByProc_Click);
            this.btnRepMonthlyMulSheet.Click += new System.EventHandler(this.btnRepMonthlyMulSheet_Click);
            this.btnMDSave9.Click += new System.EventHandler(this.btnMDSave9_Click);
            this.btnMDShow9.Click += new System.EventHandler(this.btnMDShow9_Click);
            this.btnMDSave6.Click += new System.EventHandler(this.btnMDSave6_Click);
            this.TVMD.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVMD_AfterSelect);
            this.btnMDShowAll6.Click += new System.EventHandler(this.btnMDShowAll6_Click);
            this.btnMDWrite.Click += new System.EventHandler(this.btnMDWrite_Click);
            this.btnMEDatePrev.Click += new System.EventHandler(this.btnMEDatePrev_Click);
            this.btnMEDateNext.Click += new System.EventHandler(this.btnMEDateNext_Click);
            this.txtMEDate.DoubleClick += new System.EventHandler(this.txtMEDate_DoubleClick);
            this.CalME.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalME_DateSelected);
            this.SpShME.CustomDrawColumnHeader += new DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventHandler(this.SpShME_CustomDrawColumnHeader);
            this.SpShME.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.SpShME_MouseDoubleClick);
            this.SpShME.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShME_MouseClick);
            this.btnMESave.Click += new System.EventHandler(this.btnMESave_Click);
            this.btnMEDelete.Click += new System.EventHandler(this.btnMEDelete_Click);
            this.btnApproval1DatePre.Click += new System.EventHandler(this.btnApproval1DatePre_Click);
            this.btnApproval1DateNext.Click += new System.EventHandler(this.btnApproval1DateNext_Click);
            this.txtApproval1Date.DoubleClick += new System.EventHandler(this.txtApproval1Date_DoubleClick);
            this.xCalApproval1Date.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalApproval1Date_DateSelected);
            this.cmbApproval1GenStyle.SelectedIndexChanged += new System.EventHandler(this.cmbApproval1GenStyle_SelectedIndexChanged);
            this.btnApproval1Approve.Click += new System.EventHandler(this.btnApproval1Approve_Click);
            this.SpShApproval1.CustomDrawColumnHeader += new DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventHandler(this.SpShApproval1_CustomDrawColumnHeader);
            this.SpShApproval1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShApproval1_MouseClick);
            this.btnApproval1Cancel.Click += new System.EventHandler(this.btnApproval1Cancel_Click);
            this.cmbApproval2GenStyle.SelectedIndexChanged += new System.EventHandler(this.cmbApproval2GenStyle_SelectedIndexChanged);
            this.btnApproval2DatePre.Click += new System.EventHandler(this.btnApproval2DatePre_Click);
            this.btnApproval2DateNext.Click += new System.EventHandler(this.btnApproval2DateNext_Click);
            this.txtApproval2Date.DoubleClick += new System.EventHandler(this.txtApproval2Date_DoubleClick);
            this.xCalApproval2.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalApproval2_DateSelected);
            this.SpShApproval2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShApproval2_MouseClick);
            this.btnApproval2Approve.Click += new System.EventHandler(this.btnApproval2Approve_Click);
            this.btnApproval2Cancel.Click += new System.EventHandler(this.btnApproval2Cancel_Click);
            this.SpShApproval2.CustomDrawColumnHeader += new DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventHandler(this.SpShApproval2_CustomDrawColumnHeader);
            this.btnDPRDatePre.Click += new System.EventHandler(this.btnDPRDatePre_Click);
            this.btnDPRDateNext.Click += new System.EventHandler(this.btnDPRDateNext_Click);
            this.txtDPRDate.DoubleClick += new System.EventHandler(this.txtDPRDate_DoubleClick);
            this.txtDPRDate.TextChanged += new System.EventHandler(this.txtDPRDate_TextChanged);
            this.xDPRCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xDPRCalender_DateSelected);
            this.cmbDPRStyle.SelectedIndexChanged += new System.EventHandler(this.cmbDPRStyle_SelectedIndexChanged);
            this.SpShDPRRT.CustomDrawColumnHeader += new DevExpress.XtraSpreadsheet.CustomDrawColumnHeaderEventHandler(this.SpShDPRRT_CustomDrawColumnHeader);
            this.SpShDPRRT.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShDPRRT_MouseClick);
            this.SpShDPR.Click += new System.EventHandler(this.SpShDPR_Click);
            this.btnDPRRTSave.Click += new System.EventHandler(this.btnDPRRTSave_Click);
            this.SpShDPR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShDPR_MouseClick);
            this.btnDPRRTDelete.Click += new System.EventHandler(this.btnDPRRTDelete_Click);
            this.btnDPRRTUpdate.Click += new System.EventHandler(this.btnDPRRTUpdate_Click);
            this.SpShDPR.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShDPR_PopupMenuShowing);
            this.SpShDPRRT.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShDPRRT_PopupMenuShowing);
            this.btnGenWriteAll.Click += new System.EventHandler(this.btnGenWriteAll_Click);
            this.btnGenReadAll.Click += new System.EventHandler(this.btnGenReadAll_Click);
            this.btnDPRRTSaveAllByDPRID.Click += new System.EventHandler(this.btnDPRRTSaveAllByDPRID_Click);
            this.btnDPRReadFile.Click += new System.EventHandler(this.btnDPRReadFile_Click);
            this.cmbDPRPhases.SelectedIndexChanged += new System.EventHandler(this.cmbDPRPhases_SelectedIndexChanged);
            this.SpShGen.Click += new System.EventHandler(this.SpShGen_Click);
            this.SpShGen.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShGen_PopupMenuShowing);
            this.SpShApproval1.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShApproval1_PopupMenuShowing);
            this.SpShApproval2.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShApproval2_PopupMenuShowing);
            this.TVImagesSelection.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVImagesSelection_AfterSelect);
            this.btnImagesDatePre.Click += new System.EventHandler(this.btnImagesDatePre_Click);
            this.btnImagesDateNext.Click += new System.EventHandler(this.btnImagesDateNext_Click);
            this.txtImagesDate.DoubleClick += new System.EventHandler(this.txtImagesDate_DoubleClick);
            this.xCalImages.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalImages_DateSelected);
            this.btnImagesShow.Click += new System.EventHandler(this.btnImagesShow_Click);
            this.PB.MouseDown += new System.Windows.Forms.MouseEventHandler(this.PB_MouseDown);
            this.PB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.PB_MouseUp);
            this.PB.MouseMove += new System.Windows.Forms.MouseEventHandler(this.PB_MouseMove);
            this.PB.Paint += new System.Windows.Forms.PaintEventHandler(this.PB_Paint);
            this.rbtnImagesDay.CheckedChanged += new System.EventHandler(this.rbtnImagesDay_CheckedChanged);
            this.rbtnImagesMonth.CheckedChanged += new System.EventHandler(this.rbtnImagesMonth_CheckedChanged);
            this.chkImagesSaveToLocal.CheckedChanged += new System.EventHandler(this.chkImagesSaveToLocal_CheckedChanged);
            this.btnImagesOpen.Click += new System.EventHandler(this.btnImagesOpen_Click);
            this.cmbGenStyle.SelectedIndexChanged += new System.EventHandler(this.CmbGenStyle_SelectedIndexChanged);
            this.btnGenDateNext.Click += new System.EventHandler(this.btnGenDateNext_Click);
            this.btnGenDatePre.Click += new System.EventHandler(this.btnGenDatePre_Click);
            this.txtGenDate.DoubleClick += new System.EventHandler(this.txtGenDate_DoubleClick);
            this.CalGen.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalGen_DateSelected);
            this.btnGenSave.Click += new System.EventHandler(this.btnGenSave_Click);
            this.btnGenDelete.Click += new System.EventHandler(this.btnGenDelete_Click);
            this.btnGenUpdate.Click += new System.EventHandler(this.btnGenUpDate_Click);
            this.SpShGen.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShGen_MouseClick);
            this.txtDEDate.DoubleClick += new System.EventHandler(this.txtDEDate_DoubleClick);
            this.btnDEDatePre.Click += new System.EventHandler(this.btnDEDatePre_Click);
            this.btnDEDateNext.Click += new System.EventHandler(this.btnDEDateNext_Click);
            this.CalDE.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalDE_DateSelected);
            this.btnDESave.Click += new System.EventHandler(this.btnDESave_Click);
            this.btnDEMail.Click += new System.EventHandler(this.btnDEMail_Click);
            this.btnDEReport.Click += new System.EventHandler(this.btnDEReport_Click);
            this.SpShDE.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShDE_PopupMenuShowing);
            this.SpShDE.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShDE_MouseClick);
            this.cmbDEStyle.SelectedIndexChanged += new System.EventHandler(this.cmbDEStyle_SelectedIndexChanged);
            this.TVReviewFilter.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVReviewFilter_AfterSelect);
            this.txtReviewDate.DoubleClick += new System.EventHandler(this.txtReviewDate_DoubleClick);
            this.btnReviewPreDate.Click += new System.EventHandler(this.btnReviewPreDate_Click);
            this.btnReviewNextDate.Click += new System.EventHandler(this.btnReviewNextDate_Click);
            this.CalReview.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalReview_DateSelected);
            this.SpShFilter.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShFilter_PopupMenuShowing);
            this.TVReviewMembers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVReviewMembers_AfterSelect);
            this.btnReviewAvailableDates.Click += new System.EventHandler(this.btnReviewAvailableDates_Click);
            this.rbtReviewDate.CheckedChanged += new System.EventHandler(this.rbtReviewDate_CheckedChanged);
            this.rbtReviewMonth.CheckedChanged += new System.EventHandler(this.rbtReviewMonth_CheckedChanged);
            this.rbtReviewAll.CheckedChanged += new System.EventHandler(this.rbtReviewAll_CheckedChanged);
            this.rbtReviewRange.CheckedChanged += new System.EventHandler(this.rbtReviewRange_CheckedChanged);
            this.lblReviewDateRange.Click += new System.EventHandler(this.lblReviewDateRange_Click);
            this.btnReadOpen.Click += new System.EventHandler(this.btnReadOpen_Click);
            this.btnReadDelDay.Click += new System.EventHandler(this.btnReadDelDay_Click);
            this.txtReadDate.DoubleClick += new System.EventHandler(this.txtReadDate_DoubleClick);
            this.CalRead.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.CalRead_DateSelected);
            this.btnReadSaveDay.Click += new System.EventHandler(this.btnReadSaveDay_Click);
            this.btnReadShowDay.Click += new System.EventHandler(this.btnReadShowDay_Click);
            this.SpShRead.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShRead_PopupMenuShowing);
            this.btnReadPre.Click += new System.EventHandler(this.btnReadPre_Click);
            this.btnReadNext.Click += new System.EventHandler(this.btnReadNext_Click);
            this.btnReadSaveAll.Click += new System.EventHandler(this.btnReadSaveAll_Click);
            this.btnFilterShowAll.Click += new System.EventHandler(this.btnFilterShowAll_Click);
            this.btnReadWriteToFileAll.Click += new System.EventHandler(this.btnReadWriteToFileAll_Click);
            this.btnReadWriteDate.Click += new System.EventHandler(this.btnReadWriteDay_Click);
            this.btnReadDeleteAll.Click += new System.EventHandler(this.btnReadDeleteAll_Click);
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // frmRT_Main
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.TC);
            this.Name = "frmRT_Main";
            this.Text = "RT Main";
            this.Load += new System.EventHandler(this.frmRT_Main_Load);
            this.tabDaily.ResumeLayout(false);
            this.TC.ResumeLayout(false);
            this.tabFilterData.ResumeLayout(false);
            this.tabReadFile.ResumeLayout(false);
            this.tabGeneral.ResumeLayout(false);
            this.tabSelectForm.ResumeLayout(false);
            this.tabReportAll.ResumeLayout(false);
            this.tabImages.ResumeLayout(false);
            this.tabMoveData.ResumeLayout(false);
            this.tabMiscEntry.ResumeLayout(false);
            this.tabApproval1.ResumeLayout(false);
            this.tabApproval2.ResumeLayout(false);
            this.tabByDPR.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ComboBox cmbUserDataDateMonthAll;
        private System.Windows.Forms.Button btnDailyRepAllShowByProc;
        private System.Windows.Forms.Button btnFilterShowAll;
    }
}
