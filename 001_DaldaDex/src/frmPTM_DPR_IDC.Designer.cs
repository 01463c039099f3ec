namespace DaldaDex
{
    partial class frmPTM_DPR_IDC
    {
        /// <summary>
        /// The controls this form's code uses, laid out plainly: one tab page per group.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TT = new System.Windows.Forms.ToolTip(this.components);
            this.lblStatus = new System.Windows.Forms.Label();
            this.MyToolTip = new System.Windows.Forms.ToolTip(this.components);
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.mSaveFile = new System.Windows.Forms.SaveFileDialog();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabFilterReport = new System.Windows.Forms.TabPage();
            this.tabDPR = new System.Windows.Forms.TabPage();
            this.splitContainer20 = new System.Windows.Forms.SplitContainer();
            this.btnDPRDelete = new System.Windows.Forms.Button();
            this.btnDPRWriteAll = new System.Windows.Forms.Button();
            this.btnDPRReadAll = new System.Windows.Forms.Button();
            this.btnDPRUpdate = new System.Windows.Forms.Button();
            this.txtDPRDate = new System.Windows.Forms.TextBox();
            this.btnDPRSave = new System.Windows.Forms.Button();
            this.btnDPRDateNext = new System.Windows.Forms.Button();
            this.btnDPRDatePre = new System.Windows.Forms.Button();
            this.xDPRCalender = new System.Windows.Forms.MonthCalendar();
            this.SpShDPR = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.btnDPRDelSel = new System.Windows.Forms.Button();
            this.tabUserData = new System.Windows.Forms.TabPage();
            this.splitContainer21 = new System.Windows.Forms.SplitContainer();
            this.splitContainer23 = new System.Windows.Forms.SplitContainer();
            this.btnUserDataDatePre = new System.Windows.Forms.Button();
            this.btnUserDataDateNext = new System.Windows.Forms.Button();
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
            this.tabApp12 = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label6 = new System.Windows.Forms.Label();
            this.txtApp12Remark = new System.Windows.Forms.TextBox();
            this.txtApprovalDate = new System.Windows.Forms.TextBox();
            this.btnApp12Exit = new System.Windows.Forms.Button();
            this.btnApp12OnHold2 = new System.Windows.Forms.Button();
            this.btnApp12Rejected2 = new System.Windows.Forms.Button();
            this.btnApp12Approval2 = new System.Windows.Forms.Button();
            this.btnApp12OnHold1 = new System.Windows.Forms.Button();
            this.btnApp12Rejected1 = new System.Windows.Forms.Button();
            this.btnApp12Approval1 = new System.Windows.Forms.Button();
            this.txtApp12Date = new System.Windows.Forms.TextBox();
            this.btnApp12DateNext = new System.Windows.Forms.Button();
            this.btnApp12DatePre = new System.Windows.Forms.Button();
            this.xCalApp12Date = new System.Windows.Forms.MonthCalendar();
            this.SpShApp12 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.splitContainer27 = new System.Windows.Forms.SplitContainer();
            this.TVFilter = new System.Windows.Forms.TreeView();
            this.xCalRep = new System.Windows.Forms.MonthCalendar();
            this.SPSCRep = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabApp3 = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.btnApp3Refresh = new System.Windows.Forms.Button();
            this.btnApp3Exit = new System.Windows.Forms.Button();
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
            this.cmbAln = new System.Windows.Forms.ComboBox();
            this.btnDEDayEntries = new System.Windows.Forms.Button();
            this.btnApprovalDateNext = new System.Windows.Forms.Button();
            this.btnApprovalDatePre = new System.Windows.Forms.Button();
            this.TC.SuspendLayout();
            this.tabFilterReport.SuspendLayout();
            this.tabDPR.SuspendLayout();
            this.tabUserData.SuspendLayout();
            this.tabApp12.SuspendLayout();
            this.tabApp3.SuspendLayout();
            this.SuspendLayout();
            // 
            // lblStatus
            // 
            this.lblStatus.Location = new System.Drawing.Point(6, 6);
            this.lblStatus.Name = "lblStatus";
            this.lblStatus.Size = new System.Drawing.Size(120, 22);
            this.lblStatus.Text = "Status";
            this.lblStatus.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.Controls.Add(this.lblStatus);
            // 
            // TVFilter
            // 
            this.TVFilter.Location = new System.Drawing.Point(6, 16);
            this.TVFilter.Name = "TVFilter";
            this.TVFilter.Size = new System.Drawing.Size(1158, 440);
            this.tabFilterReport.Controls.Add(this.TVFilter);
            // 
            // btnDPRDelete
            // 
            this.btnDPRDelete.Location = new System.Drawing.Point(6, 6);
            this.btnDPRDelete.Name = "btnDPRDelete";
            this.btnDPRDelete.Size = new System.Drawing.Size(120, 26);
            this.btnDPRDelete.Text = "DPRDelete";
            this.tabDPR.Controls.Add(this.btnDPRDelete);
            // 
            // btnDPRWriteAll
            // 
            this.btnDPRWriteAll.Location = new System.Drawing.Point(132, 6);
            this.btnDPRWriteAll.Name = "btnDPRWriteAll";
            this.btnDPRWriteAll.Size = new System.Drawing.Size(120, 26);
            this.btnDPRWriteAll.Text = "DPRWrite All";
            this.tabDPR.Controls.Add(this.btnDPRWriteAll);
            // 
            // btnDPRReadAll
            // 
            this.btnDPRReadAll.Location = new System.Drawing.Point(258, 6);
            this.btnDPRReadAll.Name = "btnDPRReadAll";
            this.btnDPRReadAll.Size = new System.Drawing.Size(120, 26);
            this.btnDPRReadAll.Text = "DPRRead All";
            this.tabDPR.Controls.Add(this.btnDPRReadAll);
            // 
            // btnDPRUpdate
            // 
            this.btnDPRUpdate.Location = new System.Drawing.Point(384, 6);
            this.btnDPRUpdate.Name = "btnDPRUpdate";
            this.btnDPRUpdate.Size = new System.Drawing.Size(120, 26);
            this.btnDPRUpdate.Text = "DPRUpdate";
            this.tabDPR.Controls.Add(this.btnDPRUpdate);
            // 
            // txtDPRDate
            // 
            this.txtDPRDate.Location = new System.Drawing.Point(510, 6);
            this.txtDPRDate.Name = "txtDPRDate";
            this.txtDPRDate.Size = new System.Drawing.Size(130, 22);
            this.tabDPR.Controls.Add(this.txtDPRDate);
            // 
            // btnDPRSave
            // 
            this.btnDPRSave.Location = new System.Drawing.Point(646, 6);
            this.btnDPRSave.Name = "btnDPRSave";
            this.btnDPRSave.Size = new System.Drawing.Size(120, 26);
            this.btnDPRSave.Text = "DPRSave";
            this.tabDPR.Controls.Add(this.btnDPRSave);
            // 
            // btnDPRDateNext
            // 
            this.btnDPRDateNext.Location = new System.Drawing.Point(772, 6);
            this.btnDPRDateNext.Name = "btnDPRDateNext";
            this.btnDPRDateNext.Size = new System.Drawing.Size(120, 26);
            this.btnDPRDateNext.Text = "DPRDate Next";
            this.tabDPR.Controls.Add(this.btnDPRDateNext);
            // 
            // btnDPRDatePre
            // 
            this.btnDPRDatePre.Location = new System.Drawing.Point(898, 6);
            this.btnDPRDatePre.Name = "btnDPRDatePre";
            this.btnDPRDatePre.Size = new System.Drawing.Size(120, 26);
            this.btnDPRDatePre.Text = "DPRDate Pre";
            this.tabDPR.Controls.Add(this.btnDPRDatePre);
            // 
            // btnDPRDelSel
            // 
            this.btnDPRDelSel.Location = new System.Drawing.Point(1024, 6);
            this.btnDPRDelSel.Name = "btnDPRDelSel";
            this.btnDPRDelSel.Size = new System.Drawing.Size(120, 26);
            this.btnDPRDelSel.Text = "DPRDel Sel";
            this.tabDPR.Controls.Add(this.btnDPRDelSel);
            // 
            // xDPRCalender
            // 
            this.xDPRCalender.Location = new System.Drawing.Point(6, 42);
            this.xDPRCalender.Name = "xDPRCalender";
            this.xDPRCalender.Size = new System.Drawing.Size(240, 180);
            this.tabDPR.Controls.Add(this.xDPRCalender);
            // 
            // SpShDPR
            // 
            this.SpShDPR.Location = new System.Drawing.Point(252, 42);
            this.SpShDPR.Name = "SpShDPR";
            this.SpShDPR.Size = new System.Drawing.Size(576, 440);
            this.tabDPR.Controls.Add(this.SpShDPR);
            // 
            // btnUserDataDatePre
            // 
            this.btnUserDataDatePre.Location = new System.Drawing.Point(6, 6);
            this.btnUserDataDatePre.Name = "btnUserDataDatePre";
            this.btnUserDataDatePre.Size = new System.Drawing.Size(120, 26);
            this.btnUserDataDatePre.Text = "User Data Date Pre";
            this.tabUserData.Controls.Add(this.btnUserDataDatePre);
            // 
            // btnUserDataDateNext
            // 
            this.btnUserDataDateNext.Location = new System.Drawing.Point(132, 6);
            this.btnUserDataDateNext.Name = "btnUserDataDateNext";
            this.btnUserDataDateNext.Size = new System.Drawing.Size(120, 26);
            this.btnUserDataDateNext.Text = "User Data Date Next";
            this.tabUserData.Controls.Add(this.btnUserDataDateNext);
            // 
            // txtUserDataDate
            // 
            this.txtUserDataDate.Location = new System.Drawing.Point(258, 6);
            this.txtUserDataDate.Name = "txtUserDataDate";
            this.txtUserDataDate.Size = new System.Drawing.Size(130, 22);
            this.tabUserData.Controls.Add(this.txtUserDataDate);
            // 
            // btnRepUserDateNext
            // 
            this.btnRepUserDateNext.Location = new System.Drawing.Point(394, 6);
            this.btnRepUserDateNext.Name = "btnRepUserDateNext";
            this.btnRepUserDateNext.Size = new System.Drawing.Size(120, 26);
            this.btnRepUserDateNext.Text = "Rep User Date Next";
            this.tabUserData.Controls.Add(this.btnRepUserDateNext);
            // 
            // rbtnUserDataDay
            // 
            this.rbtnUserDataDay.Location = new System.Drawing.Point(520, 6);
            this.rbtnUserDataDay.Name = "rbtnUserDataDay";
            this.rbtnUserDataDay.Size = new System.Drawing.Size(140, 22);
            this.rbtnUserDataDay.Text = "User Data Day";
            this.tabUserData.Controls.Add(this.rbtnUserDataDay);
            // 
            // rbtnUserDataAll
            // 
            this.rbtnUserDataAll.Location = new System.Drawing.Point(666, 6);
            this.rbtnUserDataAll.Name = "rbtnUserDataAll";
            this.rbtnUserDataAll.Size = new System.Drawing.Size(140, 22);
            this.rbtnUserDataAll.Text = "User Data All";
            this.tabUserData.Controls.Add(this.rbtnUserDataAll);
            // 
            // rbtnUserDataMonth
            // 
            this.rbtnUserDataMonth.Location = new System.Drawing.Point(812, 6);
            this.rbtnUserDataMonth.Name = "rbtnUserDataMonth";
            this.rbtnUserDataMonth.Size = new System.Drawing.Size(140, 22);
            this.rbtnUserDataMonth.Text = "User Data Month";
            this.tabUserData.Controls.Add(this.rbtnUserDataMonth);
            // 
            // btnUserDataShow
            // 
            this.btnUserDataShow.Location = new System.Drawing.Point(958, 6);
            this.btnUserDataShow.Name = "btnUserDataShow";
            this.btnUserDataShow.Size = new System.Drawing.Size(120, 26);
            this.btnUserDataShow.Text = "User Data Show";
            this.tabUserData.Controls.Add(this.btnUserDataShow);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 22);
            this.label4.Text = "User Data Date";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabUserData.Controls.Add(this.label4);
            // 
            // xUserDataCalender
            // 
            this.xUserDataCalender.Location = new System.Drawing.Point(6, 70);
            this.xUserDataCalender.Name = "xUserDataCalender";
            this.xUserDataCalender.Size = new System.Drawing.Size(240, 180);
            this.tabUserData.Controls.Add(this.xUserDataCalender);
            // 
            // TVUserData
            // 
            this.TVUserData.Location = new System.Drawing.Point(252, 70);
            this.TVUserData.Name = "TVUserData";
            this.TVUserData.Size = new System.Drawing.Size(380, 440);
            this.tabUserData.Controls.Add(this.TVUserData);
            // 
            // SpShUserData
            // 
            this.SpShUserData.Location = new System.Drawing.Point(638, 70);
            this.SpShUserData.Name = "SpShUserData";
            this.SpShUserData.Size = new System.Drawing.Size(380, 440);
            this.tabUserData.Controls.Add(this.SpShUserData);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 22);
            this.label6.Text = "User Data Date";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabApp12.Controls.Add(this.label6);
            // 
            // txtApp12Remark
            // 
            this.txtApp12Remark.Location = new System.Drawing.Point(132, 6);
            this.txtApp12Remark.Name = "txtApp12Remark";
            this.txtApp12Remark.Size = new System.Drawing.Size(130, 22);
            this.tabApp12.Controls.Add(this.txtApp12Remark);
            // 
            // txtApprovalDate
            // 
            this.txtApprovalDate.Location = new System.Drawing.Point(268, 6);
            this.txtApprovalDate.Name = "txtApprovalDate";
            this.txtApprovalDate.Size = new System.Drawing.Size(130, 22);
            this.tabApp12.Controls.Add(this.txtApprovalDate);
            // 
            // btnApp12Exit
            // 
            this.btnApp12Exit.Location = new System.Drawing.Point(404, 6);
            this.btnApp12Exit.Name = "btnApp12Exit";
            this.btnApp12Exit.Size = new System.Drawing.Size(120, 26);
            this.btnApp12Exit.Text = "App 12Exit";
            this.tabApp12.Controls.Add(this.btnApp12Exit);
            // 
            // btnApp12OnHold2
            // 
            this.btnApp12OnHold2.Location = new System.Drawing.Point(530, 6);
            this.btnApp12OnHold2.Name = "btnApp12OnHold2";
            this.btnApp12OnHold2.Size = new System.Drawing.Size(120, 26);
            this.btnApp12OnHold2.Text = "App 12On Hold 2";
            this.tabApp12.Controls.Add(this.btnApp12OnHold2);
            // 
            // btnApp12Rejected2
            // 
            this.btnApp12Rejected2.Location = new System.Drawing.Point(656, 6);
            this.btnApp12Rejected2.Name = "btnApp12Rejected2";
            this.btnApp12Rejected2.Size = new System.Drawing.Size(120, 26);
            this.btnApp12Rejected2.Text = "App 12Rejected 2";
            this.tabApp12.Controls.Add(this.btnApp12Rejected2);
            // 
            // btnApp12Approval2
            // 
            this.btnApp12Approval2.Location = new System.Drawing.Point(782, 6);
            this.btnApp12Approval2.Name = "btnApp12Approval2";
            this.btnApp12Approval2.Size = new System.Drawing.Size(120, 26);
            this.btnApp12Approval2.Text = "App 12Approval 2";
            this.tabApp12.Controls.Add(this.btnApp12Approval2);
            // 
            // btnApp12OnHold1
            // 
            this.btnApp12OnHold1.Location = new System.Drawing.Point(908, 6);
            this.btnApp12OnHold1.Name = "btnApp12OnHold1";
            this.btnApp12OnHold1.Size = new System.Drawing.Size(120, 26);
            this.btnApp12OnHold1.Text = "App 12On Hold 1";
            this.tabApp12.Controls.Add(this.btnApp12OnHold1);
            // 
            // btnApp12Rejected1
            // 
            this.btnApp12Rejected1.Location = new System.Drawing.Point(1034, 6);
            this.btnApp12Rejected1.Name = "btnApp12Rejected1";
            this.btnApp12Rejected1.Size = new System.Drawing.Size(120, 26);
            this.btnApp12Rejected1.Text = "App 12Rejected 1";
            this.tabApp12.Controls.Add(this.btnApp12Rejected1);
            // 
            // btnApp12Approval1
            // 
            this.btnApp12Approval1.Location = new System.Drawing.Point(6, 38);
            this.btnApp12Approval1.Name = "btnApp12Approval1";
            this.btnApp12Approval1.Size = new System.Drawing.Size(120, 26);
            this.btnApp12Approval1.Text = "App 12Approval 1";
            this.tabApp12.Controls.Add(this.btnApp12Approval1);
            // 
            // txtApp12Date
            // 
            this.txtApp12Date.Location = new System.Drawing.Point(132, 38);
            this.txtApp12Date.Name = "txtApp12Date";
            this.txtApp12Date.Size = new System.Drawing.Size(130, 22);
            this.tabApp12.Controls.Add(this.txtApp12Date);
            // 
            // btnApp12DateNext
            // 
            this.btnApp12DateNext.Location = new System.Drawing.Point(268, 38);
            this.btnApp12DateNext.Name = "btnApp12DateNext";
            this.btnApp12DateNext.Size = new System.Drawing.Size(120, 26);
            this.btnApp12DateNext.Text = "App 12Date Next";
            this.tabApp12.Controls.Add(this.btnApp12DateNext);
            // 
            // btnApp12DatePre
            // 
            this.btnApp12DatePre.Location = new System.Drawing.Point(394, 38);
            this.btnApp12DatePre.Name = "btnApp12DatePre";
            this.btnApp12DatePre.Size = new System.Drawing.Size(120, 26);
            this.btnApp12DatePre.Text = "App 12Date Pre";
            this.tabApp12.Controls.Add(this.btnApp12DatePre);
            // 
            // xCalApp12Date
            // 
            this.xCalApp12Date.Location = new System.Drawing.Point(6, 74);
            this.xCalApp12Date.Name = "xCalApp12Date";
            this.xCalApp12Date.Size = new System.Drawing.Size(240, 180);
            this.tabApp12.Controls.Add(this.xCalApp12Date);
            // 
            // SpShApp12
            // 
            this.SpShApp12.Location = new System.Drawing.Point(252, 74);
            this.SpShApp12.Name = "SpShApp12";
            this.SpShApp12.Size = new System.Drawing.Size(380, 440);
            this.tabApp12.Controls.Add(this.SpShApp12);
            // 
            // xCalRep
            // 
            this.xCalRep.Location = new System.Drawing.Point(638, 74);
            this.xCalRep.Name = "xCalRep";
            this.xCalRep.Size = new System.Drawing.Size(240, 180);
            this.tabApp12.Controls.Add(this.xCalRep);
            // 
            // SPSCRep
            // 
            this.SPSCRep.Location = new System.Drawing.Point(6, 520);
            this.SPSCRep.Name = "SPSCRep";
            this.SPSCRep.Size = new System.Drawing.Size(380, 440);
            this.tabApp12.Controls.Add(this.SPSCRep);
            // 
            // btnApp3Refresh
            // 
            this.btnApp3Refresh.Location = new System.Drawing.Point(6, 6);
            this.btnApp3Refresh.Name = "btnApp3Refresh";
            this.btnApp3Refresh.Size = new System.Drawing.Size(120, 26);
            this.btnApp3Refresh.Text = "App 3Refresh";
            this.tabApp3.Controls.Add(this.btnApp3Refresh);
            // 
            // btnApp3Exit
            // 
            this.btnApp3Exit.Location = new System.Drawing.Point(132, 6);
            this.btnApp3Exit.Name = "btnApp3Exit";
            this.btnApp3Exit.Size = new System.Drawing.Size(120, 26);
            this.btnApp3Exit.Text = "App 3Exit";
            this.tabApp3.Controls.Add(this.btnApp3Exit);
            // 
            // txtApp3Date1
            // 
            this.txtApp3Date1.Location = new System.Drawing.Point(258, 6);
            this.txtApp3Date1.Name = "txtApp3Date1";
            this.txtApp3Date1.Size = new System.Drawing.Size(130, 22);
            this.tabApp3.Controls.Add(this.txtApp3Date1);
            // 
            // btnApp3Date1Next
            // 
            this.btnApp3Date1Next.Location = new System.Drawing.Point(394, 6);
            this.btnApp3Date1Next.Name = "btnApp3Date1Next";
            this.btnApp3Date1Next.Size = new System.Drawing.Size(120, 26);
            this.btnApp3Date1Next.Text = "App 3Date 1Next";
            this.tabApp3.Controls.Add(this.btnApp3Date1Next);
            // 
            // btnApp3Date1Pre
            // 
            this.btnApp3Date1Pre.Location = new System.Drawing.Point(520, 6);
            this.btnApp3Date1Pre.Name = "btnApp3Date1Pre";
            this.btnApp3Date1Pre.Size = new System.Drawing.Size(120, 26);
            this.btnApp3Date1Pre.Text = "App 3Date 1Pre";
            this.tabApp3.Controls.Add(this.btnApp3Date1Pre);
            // 
            // btnApp3Delete
            // 
            this.btnApp3Delete.Location = new System.Drawing.Point(646, 6);
            this.btnApp3Delete.Name = "btnApp3Delete";
            this.btnApp3Delete.Size = new System.Drawing.Size(120, 26);
            this.btnApp3Delete.Text = "App 3Delete";
            this.tabApp3.Controls.Add(this.btnApp3Delete);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(772, 6);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(120, 22);
            this.label23.Text = "App 3No";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabApp3.Controls.Add(this.label23);
            // 
            // txtApp3No
            // 
            this.txtApp3No.Location = new System.Drawing.Point(898, 6);
            this.txtApp3No.Name = "txtApp3No";
            this.txtApp3No.Size = new System.Drawing.Size(130, 22);
            this.tabApp3.Controls.Add(this.txtApp3No);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(1034, 6);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(120, 22);
            this.label21.Text = "App 3D";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabApp3.Controls.Add(this.label21);
            // 
            // txtApp3D
            // 
            this.txtApp3D.Location = new System.Drawing.Point(6, 38);
            this.txtApp3D.Name = "txtApp3D";
            this.txtApp3D.Size = new System.Drawing.Size(130, 22);
            this.tabApp3.Controls.Add(this.txtApp3D);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(142, 38);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(120, 22);
            this.label20.Text = "App 3B";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabApp3.Controls.Add(this.label20);
            // 
            // txtApp3B
            // 
            this.txtApp3B.Location = new System.Drawing.Point(268, 38);
            this.txtApp3B.Name = "txtApp3B";
            this.txtApp3B.Size = new System.Drawing.Size(130, 22);
            this.tabApp3.Controls.Add(this.txtApp3B);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(404, 38);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(120, 22);
            this.label19.Text = "App 3L";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabApp3.Controls.Add(this.label19);
            // 
            // txtApp3L
            // 
            this.txtApp3L.Location = new System.Drawing.Point(530, 38);
            this.txtApp3L.Name = "txtApp3L";
            this.txtApp3L.Size = new System.Drawing.Size(130, 22);
            this.tabApp3.Controls.Add(this.txtApp3L);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(666, 38);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 22);
            this.label12.Text = "App 3Qty";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabApp3.Controls.Add(this.label12);
            // 
            // txtApp3Qty
            // 
            this.txtApp3Qty.Location = new System.Drawing.Point(792, 38);
            this.txtApp3Qty.Name = "txtApp3Qty";
            this.txtApp3Qty.Size = new System.Drawing.Size(130, 22);
            this.tabApp3.Controls.Add(this.txtApp3Qty);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(928, 38);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 22);
            this.label10.Text = "App 3New Phase";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabApp3.Controls.Add(this.label10);
            // 
            // cmbApp3NewPhase
            // 
            this.cmbApp3NewPhase.Location = new System.Drawing.Point(6, 66);
            this.cmbApp3NewPhase.Name = "cmbApp3NewPhase";
            this.cmbApp3NewPhase.Size = new System.Drawing.Size(150, 22);
            this.tabApp3.Controls.Add(this.cmbApp3NewPhase);
            // 
            // txtApp3Date2
            // 
            this.txtApp3Date2.Location = new System.Drawing.Point(162, 66);
            this.txtApp3Date2.Name = "txtApp3Date2";
            this.txtApp3Date2.Size = new System.Drawing.Size(130, 22);
            this.tabApp3.Controls.Add(this.txtApp3Date2);
            // 
            // btnApp3Date2Next
            // 
            this.btnApp3Date2Next.Location = new System.Drawing.Point(298, 66);
            this.btnApp3Date2Next.Name = "btnApp3Date2Next";
            this.btnApp3Date2Next.Size = new System.Drawing.Size(120, 26);
            this.btnApp3Date2Next.Text = "App 3Date 2Next";
            this.tabApp3.Controls.Add(this.btnApp3Date2Next);
            // 
            // btnApp3Date2Pre
            // 
            this.btnApp3Date2Pre.Location = new System.Drawing.Point(424, 66);
            this.btnApp3Date2Pre.Name = "btnApp3Date2Pre";
            this.btnApp3Date2Pre.Size = new System.Drawing.Size(120, 26);
            this.btnApp3Date2Pre.Text = "App 3Date 2Pre";
            this.tabApp3.Controls.Add(this.btnApp3Date2Pre);
            // 
            // btnAppApproval3
            // 
            this.btnAppApproval3.Location = new System.Drawing.Point(550, 66);
            this.btnAppApproval3.Name = "btnAppApproval3";
            this.btnAppApproval3.Size = new System.Drawing.Size(120, 26);
            this.btnAppApproval3.Text = "App Approval 3";
            this.tabApp3.Controls.Add(this.btnAppApproval3);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(676, 66);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 22);
            this.label7.Text = "App 3Remark";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabApp3.Controls.Add(this.label7);
            // 
            // txtApp3Remark
            // 
            this.txtApp3Remark.Location = new System.Drawing.Point(802, 66);
            this.txtApp3Remark.Name = "txtApp3Remark";
            this.txtApp3Remark.Size = new System.Drawing.Size(130, 22);
            this.tabApp3.Controls.Add(this.txtApp3Remark);
            // 
            // cmbAln
            // 
            this.cmbAln.Location = new System.Drawing.Point(938, 66);
            this.cmbAln.Name = "cmbAln";
            this.cmbAln.Size = new System.Drawing.Size(150, 22);
            this.tabApp3.Controls.Add(this.cmbAln);
            // 
            // btnDEDayEntries
            // 
            this.btnDEDayEntries.Location = new System.Drawing.Point(6, 98);
            this.btnDEDayEntries.Name = "btnDEDayEntries";
            this.btnDEDayEntries.Size = new System.Drawing.Size(120, 26);
            this.btnDEDayEntries.Text = "DEDay Entries";
            this.tabApp3.Controls.Add(this.btnDEDayEntries);
            // 
            // btnApprovalDateNext
            // 
            this.btnApprovalDateNext.Location = new System.Drawing.Point(132, 98);
            this.btnApprovalDateNext.Name = "btnApprovalDateNext";
            this.btnApprovalDateNext.Size = new System.Drawing.Size(120, 26);
            this.btnApprovalDateNext.Text = "Approval Date Next";
            this.tabApp3.Controls.Add(this.btnApprovalDateNext);
            // 
            // btnApprovalDatePre
            // 
            this.btnApprovalDatePre.Location = new System.Drawing.Point(258, 98);
            this.btnApprovalDatePre.Name = "btnApprovalDatePre";
            this.btnApprovalDatePre.Size = new System.Drawing.Size(120, 26);
            this.btnApprovalDatePre.Text = "Approval Date Pre";
            this.tabApp3.Controls.Add(this.btnApprovalDatePre);
            // 
            // SpShApp31
            // 
            this.SpShApp31.Location = new System.Drawing.Point(6, 134);
            this.SpShApp31.Name = "SpShApp31";
            this.SpShApp31.Size = new System.Drawing.Size(380, 440);
            this.tabApp3.Controls.Add(this.SpShApp31);
            // 
            // SpShApp32
            // 
            this.SpShApp32.Location = new System.Drawing.Point(392, 134);
            this.SpShApp32.Name = "SpShApp32";
            this.SpShApp32.Size = new System.Drawing.Size(380, 440);
            this.tabApp3.Controls.Add(this.SpShApp32);
            // 
            // xCalApp3Date
            // 
            this.xCalApp3Date.Location = new System.Drawing.Point(778, 134);
            this.xCalApp3Date.Name = "xCalApp3Date";
            this.xCalApp3Date.Size = new System.Drawing.Size(240, 180);
            this.tabApp3.Controls.Add(this.xCalApp3Date);
            // 
            // TC
            // 
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Controls.Add(this.tabFilterReport);
            this.TC.Controls.Add(this.tabDPR);
            this.TC.Controls.Add(this.tabUserData);
            this.TC.Controls.Add(this.tabApp12);
            this.TC.Controls.Add(this.tabApp3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            // 
            // tabFilterReport
            // 
            this.tabFilterReport.AutoScroll = true;
            this.tabFilterReport.Name = "tabFilterReport";
            this.tabFilterReport.Text = "Filter Report";
            this.tabFilterReport.UseVisualStyleBackColor = true;
            // 
            // tabDPR
            // 
            this.tabDPR.AutoScroll = true;
            this.tabDPR.Name = "tabDPR";
            this.tabDPR.Text = "DPR";
            this.tabDPR.UseVisualStyleBackColor = true;
            // 
            // tabUserData
            // 
            this.tabUserData.AutoScroll = true;
            this.tabUserData.Name = "tabUserData";
            this.tabUserData.Text = "User Data";
            this.tabUserData.UseVisualStyleBackColor = true;
            // 
            // tabApp12
            // 
            this.tabApp12.AutoScroll = true;
            this.tabApp12.Name = "tabApp12";
            this.tabApp12.Text = "App 12";
            this.tabApp12.UseVisualStyleBackColor = true;
            // 
            // tabApp3
            // 
            this.tabApp3.AutoScroll = true;
            this.tabApp3.Name = "tabApp3";
            this.tabApp3.Text = "App 3";
            this.tabApp3.UseVisualStyleBackColor = true;
            // 
            // events
            // 
            this.btnDPRDelete.Click += new System.EventHandler(this.btnDPRDelete_Click);
            this.btnDPRWriteAll.Click += new System.EventHandler(this.btnDPRWriteAll_Click);
            this.btnDPRReadAll.Click += new System.EventHandler(this.btnDPRReadAll_Click);
            this.txtDPRDate.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.txtDPRDate_MouseDoubleClick);
            this.btnDPRDelSel.Click += new System.EventHandler(this.btnDPRDelSel_Click);
            this.SpShDPR.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShDPR_PopupMenuShowing);
            this.txtDPRDate.TextChanged += new System.EventHandler(this.txtDPRDate_TextChanged);
            this.SPSCRep.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpSCRep_PopupMenuShowing);
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            this.TVUserData.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVUserData.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVFilter.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVFilter.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.btnUserDataDatePre.Click += new System.EventHandler(this.btnUserDataDatePre_Click);
            this.btnUserDataDateNext.Click += new System.EventHandler(this.btnUserDataDateNext_Click);
            this.txtUserDataDate.DoubleClick += new System.EventHandler(this.txtUserDataDate_DoubleClick);
            this.xUserDataCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xUserDataCalender_DateSelected);
            this.btnUserDataShow.Click += new System.EventHandler(this.btnUserDataShow_Click);
            this.TVUserData.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVUserData_AfterSelect);
            this.SpShUserData.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShUserData_PopupMenuShowing);
            this.rbtnUserDataDay.Click += new System.EventHandler(this.rbtnUserDataDay_Click);
            this.rbtnUserDataMonth.Click += new System.EventHandler(this.rbtnUserDataMonth_Click);
            this.rbtnUserDataAll.Click += new System.EventHandler(this.rbtnUserDataAll_Click);
            this.txtApprovalDate.DoubleClick += new System.EventHandler(this.txtApprovalDate_DoubleClick);
            this.xCalApp12Date.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalApprovalDate_DateSelected);
            this.btnApprovalDateNext.Click += new System.EventHandler(this.btnApprovalDateNext_Click);
            this.btnApprovalDatePre.Click += new System.EventHandler(this.btnApprovalDatePre_Click);
            this.btnApp12Approval1.Click += new System.EventHandler(this.btnAppApproval1_Click);
            this.btnApp12Rejected1.Click += new System.EventHandler(this.btnAppRejected1_Click);
            this.btnApp12OnHold1.Click += new System.EventHandler(this.btnAppOnHold1_Click);
            this.btnApp12Rejected2.Click += new System.EventHandler(this.btnAppRejected2_Click);
            this.btnApp12Approval2.Click += new System.EventHandler(this.btnAppApproval2_Click);
            this.btnApp12OnHold2.Click += new System.EventHandler(this.btnAppOnHold2_Click);
            this.btnApp12Exit.Click += new System.EventHandler(this.btnApp12Exit_Click);
            this.TVFilter.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVFilter_AfterSelect);
            this.TVFilter.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVFilter_NodeMouseDoubleClick);
            this.btnAppApproval3.Click += new System.EventHandler(this.btnAppApproval3_Click);
            this.txtApp3Date1.TextChanged += new System.EventHandler(this.txtApp3Date1_TextChanged);
            this.btnApp3Date1Next.Click += new System.EventHandler(this.btnApp3Date1Next_Click);
            this.btnApp3Date1Pre.Click += new System.EventHandler(this.btnApp3Date1Pre_Click);
            this.SpShApp31.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShApp31_MouseClick);
            this.btnApp3Exit.Click += new System.EventHandler(this.btnApp3Exit_Click);
            this.btnApp3Refresh.Click += new System.EventHandler(this.btnApp3Refresh_Click);
            this.btnApp3Delete.Click += new System.EventHandler(this.btnApp3Delete_Click);
            this.cmbApp3NewPhase.SelectedIndexChanged += new System.EventHandler(this.cmbApp3NewPhase_SelectedIndexChanged);
            this.btnApp3Date2Next.Click += new System.EventHandler(this.btnApp3Date2Next_Click);
            this.btnApp3Date2Pre.Click += new System.EventHandler(this.btnApp3Date2Pre_Click);
            this.txtApp3Date2.TextChanged += new System.EventHandler(this.txtApp3Date2_TextChanged);
            this.cmbAln.SelectedIndexChanged += new System.EventHandler(this.cmbAln_SelectedIndexChanged);
            this.btnDEDayEntries.Click += new System.EventHandler(this.btnDEDayEntries_Click);
            this.btnDPRDatePre.Click += new System.EventHandler(this.btnDPRDatePre_Click);
            this.btnDPRDateNext.Click += new System.EventHandler(this.btnDPRDateNext_Click);
            this.xDPRCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xDPRCalender_DateSelected);
            this.SpShDPR.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShDPR_MouseClick);
            this.btnDPRSave.Click += new System.EventHandler(this.btnDPRSave_Click);
            this.btnDPRUpdate.Click += new System.EventHandler(this.btnDPRUpdate_Click);
            // 
            // frmPTM_DPR_IDC
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.TC);
            this.Name = "frmPTM_DPR_IDC";
            this.Text = "DPR IDC";
            this.Load += new System.EventHandler(this.frmTaskAchOH_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTaskAchOH_KeyDown);
            this.TC.ResumeLayout(false);
            this.tabFilterReport.ResumeLayout(false);
            this.tabDPR.ResumeLayout(false);
            this.tabUserData.ResumeLayout(false);
            this.tabApp12.ResumeLayout(false);
            this.tabApp3.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnUserDataDateNext;
        private System.Windows.Forms.TextBox txtApprovalDate;
        private System.Windows.Forms.Button btnApprovalDateNext;
        private System.Windows.Forms.Button btnApprovalDatePre;
    }
}
