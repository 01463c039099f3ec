namespace DaldaDex
{
    partial class frmMoApp
    {
        /// <summary>
        /// The controls this form's code uses, laid out plainly: one tab page per group.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TC = new System.Windows.Forms.TabControl();
            this.mFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.tabAuthKeys = new System.Windows.Forms.TabPage();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.btnAssignKey = new System.Windows.Forms.Button();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.TVRndKeys = new System.Windows.Forms.TreeView();
            this.SPSH = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabPhases = new System.Windows.Forms.TabPage();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.rbtDPRFrmAssignApproval3 = new System.Windows.Forms.RadioButton();
            this.btnDPRFrmAssignUnselectAll = new System.Windows.Forms.Button();
            this.btnDPRFrmAssignDelete = new System.Windows.Forms.Button();
            this.btnDPRFrmAssignSave = new System.Windows.Forms.Button();
            this.rbtDPRFrmAssignDataEntry = new System.Windows.Forms.RadioButton();
            this.rbtDPRFrmAssignApproval2 = new System.Windows.Forms.RadioButton();
            this.rbtDPRFrmAssignApprove1 = new System.Windows.Forms.RadioButton();
            this.btnDPRDelSingle = new System.Windows.Forms.Button();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.TVDPRPhase = new System.Windows.Forms.TreeView();
            this.TVDPRAllocatedForms = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.TVDPRUsers = new System.Windows.Forms.TreeView();
            this.label8 = new System.Windows.Forms.Label();
            this.TVDPRUsersPhase = new System.Windows.Forms.TreeView();
            this.tabMapTargetPhase = new System.Windows.Forms.TabPage();
            this.splitContainer14 = new System.Windows.Forms.SplitContainer();
            this.txt3 = new System.Windows.Forms.TextBox();
            this.lbl3 = new System.Windows.Forms.Label();
            this.btneExit = new System.Windows.Forms.Button();
            this.btnEmpRemove = new System.Windows.Forms.Button();
            this.btnDelete = new System.Windows.Forms.Button();
            this.lbl2 = new System.Windows.Forms.Label();
            this.btnDeleteByUser = new System.Windows.Forms.Button();
            this.btnSave = new System.Windows.Forms.Button();
            this.lbl1 = new System.Windows.Forms.Label();
            this.splitContainer15 = new System.Windows.Forms.SplitContainer();
            this.TVUsers = new System.Windows.Forms.TreeView();
            this.splitContainer16 = new System.Windows.Forms.SplitContainer();
            this.TVType = new System.Windows.Forms.TreeView();
            this.tabSubmissions = new System.Windows.Forms.TabPage();
            this.splitContainer17 = new System.Windows.Forms.SplitContainer();
            this.btnDPRSubByMonth = new System.Windows.Forms.Button();
            this.btnDPRSubShowDetails = new System.Windows.Forms.Button();
            this.label20 = new System.Windows.Forms.Label();
            this.label21 = new System.Windows.Forms.Label();
            this.txtSubCount = new System.Windows.Forms.TextBox();
            this.btnDPRSubByDay = new System.Windows.Forms.Button();
            this.btnDPRShowDetails = new System.Windows.Forms.Button();
            this.txtDPRSubDate = new System.Windows.Forms.TextBox();
            this.xDPRSubCal = new System.Windows.Forms.MonthCalendar();
            this.SpShSubmission = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabRT = new System.Windows.Forms.TabPage();
            this.splitContainer44 = new System.Windows.Forms.SplitContainer();
            this.btnRTDelUserForm = new System.Windows.Forms.Button();
            this.btnRTFrmAssignUnselectAll = new System.Windows.Forms.Button();
            this.btnRTFrmAssignSave = new System.Windows.Forms.Button();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer41 = new System.Windows.Forms.SplitContainer();
            this.TVRTUsers = new System.Windows.Forms.TreeView();
            this.TVRTUserForms = new System.Windows.Forms.TreeView();
            this.rbtSubRT = new System.Windows.Forms.RadioButton();
            this.rbtSubDPR = new System.Windows.Forms.RadioButton();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.TVDPRPhaseUsers = new System.Windows.Forms.TreeView();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.TVRTForms = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.TVRTFormUsers = new System.Windows.Forms.TreeView();
            this.btnRTDelByUser = new System.Windows.Forms.Button();
            this.btnRTDelByForm = new System.Windows.Forms.Button();
            this.btnDPRDelByUser = new System.Windows.Forms.Button();
            this.btnDPRDelByPhase = new System.Windows.Forms.Button();
            this.cmbDPR = new System.Windows.Forms.ComboBox();
            this.cmbTarget = new System.Windows.Forms.ComboBox();
            this.tabRDC = new System.Windows.Forms.TabPage();
            this.tabSS = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.btnSSFrmAssignDelByUser = new System.Windows.Forms.Button();
            this.btnSSFrmAssignDelByFrm = new System.Windows.Forms.Button();
            this.btnSSFrmAssignDelUserForm = new System.Windows.Forms.Button();
            this.btnSSFrmAssignUnSelAll = new System.Windows.Forms.Button();
            this.btnSSFrmAssignSave = new System.Windows.Forms.Button();
            this.splitContainer13 = new System.Windows.Forms.SplitContainer();
            this.splitContainer18 = new System.Windows.Forms.SplitContainer();
            this.TVSS = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.TVSSFormUser = new System.Windows.Forms.TreeView();
            this.splitContainer19 = new System.Windows.Forms.SplitContainer();
            this.splitContainer20 = new System.Windows.Forms.SplitContainer();
            this.TVSSUser = new System.Windows.Forms.TreeView();
            this.label5 = new System.Windows.Forms.Label();
            this.TVSSUserFormSS = new System.Windows.Forms.TreeView();
            this.tabDocs = new System.Windows.Forms.TabPage();
            this.splitContainer26 = new System.Windows.Forms.SplitContainer();
            this.btnDocFrmAssignDelByUser = new System.Windows.Forms.Button();
            this.btnDocFrmAssignDelByFrm = new System.Windows.Forms.Button();
            this.btnDocFrmAssignDelUserForm = new System.Windows.Forms.Button();
            this.btnDefUnSelectAll = new System.Windows.Forms.Button();
            this.btnDocSave = new System.Windows.Forms.Button();
            this.splitContainer27 = new System.Windows.Forms.SplitContainer();
            this.splitContainer28 = new System.Windows.Forms.SplitContainer();
            this.TVDocsFolders = new System.Windows.Forms.TreeView();
            this.label9 = new System.Windows.Forms.Label();
            this.TVDocFormUser = new System.Windows.Forms.TreeView();
            this.splitContainer29 = new System.Windows.Forms.SplitContainer();
            this.splitContainer30 = new System.Windows.Forms.SplitContainer();
            this.TVDocUsers = new System.Windows.Forms.TreeView();
            this.label10 = new System.Windows.Forms.Label();
            this.TVDocUserFormSS = new System.Windows.Forms.TreeView();
            this.splitContainer21 = new System.Windows.Forms.SplitContainer();
            this.btnRDCDelByUser = new System.Windows.Forms.Button();
            this.btnRDCUnselectAll = new System.Windows.Forms.Button();
            this.btnRDCSave = new System.Windows.Forms.Button();
            this.btnRDCDelByForm = new System.Windows.Forms.Button();
            this.btnRDCDelete = new System.Windows.Forms.Button();
            this.splitContainer23 = new System.Windows.Forms.SplitContainer();
            this.splitContainer24 = new System.Windows.Forms.SplitContainer();
            this.TVRDCForms = new System.Windows.Forms.TreeView();
            this.TVRDCFormUsers = new System.Windows.Forms.TreeView();
            this.label6 = new System.Windows.Forms.Label();
            this.splitContainer25 = new System.Windows.Forms.SplitContainer();
            this.splitContainer31 = new System.Windows.Forms.SplitContainer();
            this.TVRDCUsers = new System.Windows.Forms.TreeView();
            this.TVRDCUserForms = new System.Windows.Forms.TreeView();
            this.label7 = new System.Windows.Forms.Label();
            this.tabLabTest = new System.Windows.Forms.TabPage();
            this.splitContainer22 = new System.Windows.Forms.SplitContainer();
            this.btnLabTestDelByUser = new System.Windows.Forms.Button();
            this.btnLabTestUnselectAll = new System.Windows.Forms.Button();
            this.btnLabTestSave = new System.Windows.Forms.Button();
            this.btnLabTestDelByForm = new System.Windows.Forms.Button();
            this.btnLabTestDelUseForm = new System.Windows.Forms.Button();
            this.splitContainer32 = new System.Windows.Forms.SplitContainer();
            this.splitContainer33 = new System.Windows.Forms.SplitContainer();
            this.TVLabTestForm = new System.Windows.Forms.TreeView();
            this.TVLabTestFormUsers = new System.Windows.Forms.TreeView();
            this.label11 = new System.Windows.Forms.Label();
            this.splitContainer34 = new System.Windows.Forms.SplitContainer();
            this.splitContainer35 = new System.Windows.Forms.SplitContainer();
            this.TVLabTestUser = new System.Windows.Forms.TreeView();
            this.TVLabTestUserForms = new System.Windows.Forms.TreeView();
            this.label12 = new System.Windows.Forms.Label();
            this.TC.SuspendLayout();
            this.tabAuthKeys.SuspendLayout();
            this.tabPhases.SuspendLayout();
            this.tabMapTargetPhase.SuspendLayout();
            this.tabSubmissions.SuspendLayout();
            this.tabRT.SuspendLayout();
            this.tabRDC.SuspendLayout();
            this.tabSS.SuspendLayout();
            this.tabDocs.SuspendLayout();
            this.tabLabTest.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnAssignKey
            // 
            this.btnAssignKey.Location = new System.Drawing.Point(6, 6);
            this.btnAssignKey.Name = "btnAssignKey";
            this.btnAssignKey.Size = new System.Drawing.Size(120, 26);
            this.btnAssignKey.Text = "Assign Key";
            this.tabAuthKeys.Controls.Add(this.btnAssignKey);
            // 
            // TVRndKeys
            // 
            this.TVRndKeys.CheckBoxes = true;
            this.TVRndKeys.Location = new System.Drawing.Point(6, 42);
            this.TVRndKeys.Name = "TVRndKeys";
            this.TVRndKeys.Size = new System.Drawing.Size(576, 440);
            this.tabAuthKeys.Controls.Add(this.TVRndKeys);
            // 
            // SPSH
            // 
            this.SPSH.Location = new System.Drawing.Point(588, 42);
            this.SPSH.Name = "SPSH";
            this.SPSH.Size = new System.Drawing.Size(576, 440);
            this.tabAuthKeys.Controls.Add(this.SPSH);
            // 
            // rbtDPRFrmAssignApproval3
            // 
            this.rbtDPRFrmAssignApproval3.Location = new System.Drawing.Point(6, 6);
            this.rbtDPRFrmAssignApproval3.Name = "rbtDPRFrmAssignApproval3";
            this.rbtDPRFrmAssignApproval3.Size = new System.Drawing.Size(140, 22);
            this.rbtDPRFrmAssignApproval3.Text = "Approver 3";
            this.tabPhases.Controls.Add(this.rbtDPRFrmAssignApproval3);
            // 
            // btnDPRFrmAssignUnselectAll
            // 
            this.btnDPRFrmAssignUnselectAll.Location = new System.Drawing.Point(152, 6);
            this.btnDPRFrmAssignUnselectAll.Name = "btnDPRFrmAssignUnselectAll";
            this.btnDPRFrmAssignUnselectAll.Size = new System.Drawing.Size(120, 26);
            this.btnDPRFrmAssignUnselectAll.Text = "Unselect All";
            this.tabPhases.Controls.Add(this.btnDPRFrmAssignUnselectAll);
            // 
            // btnDPRFrmAssignDelete
            // 
            this.btnDPRFrmAssignDelete.Location = new System.Drawing.Point(278, 6);
            this.btnDPRFrmAssignDelete.Name = "btnDPRFrmAssignDelete";
            this.btnDPRFrmAssignDelete.Size = new System.Drawing.Size(120, 26);
            this.btnDPRFrmAssignDelete.Text = "DPRFrm Assign Delete";
            this.tabPhases.Controls.Add(this.btnDPRFrmAssignDelete);
            // 
            // btnDPRFrmAssignSave
            // 
            this.btnDPRFrmAssignSave.Location = new System.Drawing.Point(404, 6);
            this.btnDPRFrmAssignSave.Name = "btnDPRFrmAssignSave";
            this.btnDPRFrmAssignSave.Size = new System.Drawing.Size(120, 26);
            this.btnDPRFrmAssignSave.Text = "DPRFrm Assign Save";
            this.tabPhases.Controls.Add(this.btnDPRFrmAssignSave);
            // 
            // rbtDPRFrmAssignDataEntry
            // 
            this.rbtDPRFrmAssignDataEntry.Location = new System.Drawing.Point(530, 6);
            this.rbtDPRFrmAssignDataEntry.Name = "rbtDPRFrmAssignDataEntry";
            this.rbtDPRFrmAssignDataEntry.Size = new System.Drawing.Size(140, 22);
            this.rbtDPRFrmAssignDataEntry.Text = "Data Entry";
            this.tabPhases.Controls.Add(this.rbtDPRFrmAssignDataEntry);
            // 
            // rbtDPRFrmAssignApproval2
            // 
            this.rbtDPRFrmAssignApproval2.Location = new System.Drawing.Point(676, 6);
            this.rbtDPRFrmAssignApproval2.Name = "rbtDPRFrmAssignApproval2";
            this.rbtDPRFrmAssignApproval2.Size = new System.Drawing.Size(140, 22);
            this.rbtDPRFrmAssignApproval2.Text = "Approver 2";
            this.tabPhases.Controls.Add(this.rbtDPRFrmAssignApproval2);
            // 
            // rbtDPRFrmAssignApprove1
            // 
            this.rbtDPRFrmAssignApprove1.Location = new System.Drawing.Point(822, 6);
            this.rbtDPRFrmAssignApprove1.Name = "rbtDPRFrmAssignApprove1";
            this.rbtDPRFrmAssignApprove1.Size = new System.Drawing.Size(140, 22);
            this.rbtDPRFrmAssignApprove1.Text = "Approver 1";
            this.tabPhases.Controls.Add(this.rbtDPRFrmAssignApprove1);
            // 
            // btnDPRDelSingle
            // 
            this.btnDPRDelSingle.Location = new System.Drawing.Point(968, 6);
            this.btnDPRDelSingle.Name = "btnDPRDelSingle";
            this.btnDPRDelSingle.Size = new System.Drawing.Size(120, 26);
            this.btnDPRDelSingle.Text = "DPRDel Single";
            this.tabPhases.Controls.Add(this.btnDPRDelSingle);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 38);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 22);
            this.label4.Text = "";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPhases.Controls.Add(this.label4);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(132, 38);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 22);
            this.label8.Text = "";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPhases.Controls.Add(this.label8);
            // 
            // TVDPRPhase
            // 
            this.TVDPRPhase.Location = new System.Drawing.Point(6, 70);
            this.TVDPRPhase.Name = "TVDPRPhase";
            this.TVDPRPhase.Size = new System.Drawing.Size(380, 440);
            this.tabPhases.Controls.Add(this.TVDPRPhase);
            // 
            // TVDPRAllocatedForms
            // 
            this.TVDPRAllocatedForms.Location = new System.Drawing.Point(392, 70);
            this.TVDPRAllocatedForms.Name = "TVDPRAllocatedForms";
            this.TVDPRAllocatedForms.Size = new System.Drawing.Size(380, 440);
            this.tabPhases.Controls.Add(this.TVDPRAllocatedForms);
            // 
            // TVDPRUsers
            // 
            this.TVDPRUsers.CheckBoxes = true;
            this.TVDPRUsers.Location = new System.Drawing.Point(778, 70);
            this.TVDPRUsers.Name = "TVDPRUsers";
            this.TVDPRUsers.Size = new System.Drawing.Size(380, 440);
            this.tabPhases.Controls.Add(this.TVDPRUsers);
            // 
            // TVDPRUsersPhase
            // 
            this.TVDPRUsersPhase.Location = new System.Drawing.Point(6, 516);
            this.TVDPRUsersPhase.Name = "TVDPRUsersPhase";
            this.TVDPRUsersPhase.Size = new System.Drawing.Size(380, 440);
            this.tabPhases.Controls.Add(this.TVDPRUsersPhase);
            // 
            // lbl3
            // 
            this.lbl3.Location = new System.Drawing.Point(6, 6);
            this.lbl3.Name = "lbl3";
            this.lbl3.Size = new System.Drawing.Size(120, 22);
            this.lbl3.Text = "3";
            this.lbl3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMapTargetPhase.Controls.Add(this.lbl3);
            // 
            // txt3
            // 
            this.txt3.Location = new System.Drawing.Point(132, 6);
            this.txt3.Name = "txt3";
            this.txt3.Size = new System.Drawing.Size(130, 22);
            this.tabMapTargetPhase.Controls.Add(this.txt3);
            // 
            // btneExit
            // 
            this.btneExit.Location = new System.Drawing.Point(268, 6);
            this.btneExit.Name = "btneExit";
            this.btneExit.Size = new System.Drawing.Size(120, 26);
            this.btneExit.Text = "btne Exit";
            this.tabMapTargetPhase.Controls.Add(this.btneExit);
            // 
            // btnEmpRemove
            // 
            this.btnEmpRemove.Location = new System.Drawing.Point(394, 6);
            this.btnEmpRemove.Name = "btnEmpRemove";
            this.btnEmpRemove.Size = new System.Drawing.Size(120, 26);
            this.btnEmpRemove.Text = "Emp Remove";
            this.tabMapTargetPhase.Controls.Add(this.btnEmpRemove);
            // 
            // btnDelete
            // 
            this.btnDelete.Location = new System.Drawing.Point(520, 6);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(120, 26);
            this.btnDelete.Text = "Delete";
            this.tabMapTargetPhase.Controls.Add(this.btnDelete);
            // 
            // lbl2
            // 
            this.lbl2.Location = new System.Drawing.Point(646, 6);
            this.lbl2.Name = "lbl2";
            this.lbl2.Size = new System.Drawing.Size(120, 22);
            this.lbl2.Text = "3";
            this.lbl2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMapTargetPhase.Controls.Add(this.lbl2);
            // 
            // btnDeleteByUser
            // 
            this.btnDeleteByUser.Location = new System.Drawing.Point(772, 6);
            this.btnDeleteByUser.Name = "btnDeleteByUser";
            this.btnDeleteByUser.Size = new System.Drawing.Size(120, 26);
            this.btnDeleteByUser.Text = "Delete By User";
            this.tabMapTargetPhase.Controls.Add(this.btnDeleteByUser);
            // 
            // btnSave
            // 
            this.btnSave.Location = new System.Drawing.Point(898, 6);
            this.btnSave.Name = "btnSave";
            this.btnSave.Size = new System.Drawing.Size(120, 26);
            this.btnSave.Text = "Save";
            this.tabMapTargetPhase.Controls.Add(this.btnSave);
            // 
            // lbl1
            // 
            this.lbl1.Location = new System.Drawing.Point(1024, 6);
            this.lbl1.Name = "lbl1";
            this.lbl1.Size = new System.Drawing.Size(120, 22);
            this.lbl1.Text = "3";
            this.lbl1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMapTargetPhase.Controls.Add(this.lbl1);
            // 
            // TVUsers
            // 
            this.TVUsers.CheckBoxes = true;
            this.TVUsers.Location = new System.Drawing.Point(6, 42);
            this.TVUsers.Name = "TVUsers";
            this.TVUsers.Size = new System.Drawing.Size(576, 440);
            this.tabMapTargetPhase.Controls.Add(this.TVUsers);
            // 
            // TVType
            // 
            this.TVType.Location = new System.Drawing.Point(588, 42);
            this.TVType.Name = "TVType";
            this.TVType.Size = new System.Drawing.Size(576, 440);
            this.tabMapTargetPhase.Controls.Add(this.TVType);
            // 
            // btnDPRSubByMonth
            // 
            this.btnDPRSubByMonth.Location = new System.Drawing.Point(6, 6);
            this.btnDPRSubByMonth.Name = "btnDPRSubByMonth";
            this.btnDPRSubByMonth.Size = new System.Drawing.Size(120, 26);
            this.btnDPRSubByMonth.Text = "DPRSub By Month";
            this.tabSubmissions.Controls.Add(this.btnDPRSubByMonth);
            // 
            // btnDPRSubShowDetails
            // 
            this.btnDPRSubShowDetails.Location = new System.Drawing.Point(132, 6);
            this.btnDPRSubShowDetails.Name = "btnDPRSubShowDetails";
            this.btnDPRSubShowDetails.Size = new System.Drawing.Size(120, 26);
            this.btnDPRSubShowDetails.Text = "DPRSub Show Details";
            this.tabSubmissions.Controls.Add(this.btnDPRSubShowDetails);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(258, 6);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(120, 22);
            this.label20.Text = "3";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabSubmissions.Controls.Add(this.label20);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(384, 6);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(120, 22);
            this.label21.Text = "3";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabSubmissions.Controls.Add(this.label21);
            // 
            // txtSubCount
            // 
            this.txtSubCount.Location = new System.Drawing.Point(510, 6);
            this.txtSubCount.Name = "txtSubCount";
            this.txtSubCount.Size = new System.Drawing.Size(130, 22);
            this.tabSubmissions.Controls.Add(this.txtSubCount);
            // 
            // btnDPRSubByDay
            // 
            this.btnDPRSubByDay.Location = new System.Drawing.Point(646, 6);
            this.btnDPRSubByDay.Name = "btnDPRSubByDay";
            this.btnDPRSubByDay.Size = new System.Drawing.Size(120, 26);
            this.btnDPRSubByDay.Text = "DPRSub By Day";
            this.tabSubmissions.Controls.Add(this.btnDPRSubByDay);
            // 
            // btnDPRShowDetails
            // 
            this.btnDPRShowDetails.Location = new System.Drawing.Point(772, 6);
            this.btnDPRShowDetails.Name = "btnDPRShowDetails";
            this.btnDPRShowDetails.Size = new System.Drawing.Size(120, 26);
            this.btnDPRShowDetails.Text = "DPRShow Details";
            this.tabSubmissions.Controls.Add(this.btnDPRShowDetails);
            // 
            // txtDPRSubDate
            // 
            this.txtDPRSubDate.Location = new System.Drawing.Point(898, 6);
            this.txtDPRSubDate.Name = "txtDPRSubDate";
            this.txtDPRSubDate.Size = new System.Drawing.Size(130, 22);
            this.tabSubmissions.Controls.Add(this.txtDPRSubDate);
            // 
            // xDPRSubCal
            // 
            this.xDPRSubCal.Location = new System.Drawing.Point(6, 42);
            this.xDPRSubCal.Name = "xDPRSubCal";
            this.xDPRSubCal.Size = new System.Drawing.Size(240, 180);
            this.tabSubmissions.Controls.Add(this.xDPRSubCal);
            // 
            // SpShSubmission
            // 
            this.SpShSubmission.Location = new System.Drawing.Point(252, 42);
            this.SpShSubmission.Name = "SpShSubmission";
            this.SpShSubmission.Size = new System.Drawing.Size(576, 440);
            this.tabSubmissions.Controls.Add(this.SpShSubmission);
            // 
            // btnRTDelUserForm
            // 
            this.btnRTDelUserForm.Location = new System.Drawing.Point(6, 6);
            this.btnRTDelUserForm.Name = "btnRTDelUserForm";
            this.btnRTDelUserForm.Size = new System.Drawing.Size(120, 26);
            this.btnRTDelUserForm.Text = "RTDel User Form";
            this.tabRT.Controls.Add(this.btnRTDelUserForm);
            // 
            // btnRTFrmAssignUnselectAll
            // 
            this.btnRTFrmAssignUnselectAll.Location = new System.Drawing.Point(132, 6);
            this.btnRTFrmAssignUnselectAll.Name = "btnRTFrmAssignUnselectAll";
            this.btnRTFrmAssignUnselectAll.Size = new System.Drawing.Size(120, 26);
            this.btnRTFrmAssignUnselectAll.Text = "RTFrm Assign Unselect All";
            this.tabRT.Controls.Add(this.btnRTFrmAssignUnselectAll);
            // 
            // btnRTFrmAssignSave
            // 
            this.btnRTFrmAssignSave.Location = new System.Drawing.Point(258, 6);
            this.btnRTFrmAssignSave.Name = "btnRTFrmAssignSave";
            this.btnRTFrmAssignSave.Size = new System.Drawing.Size(120, 26);
            this.btnRTFrmAssignSave.Text = "RTFrm Assign Save";
            this.tabRT.Controls.Add(this.btnRTFrmAssignSave);
            // 
            // rbtSubRT
            // 
            this.rbtSubRT.Location = new System.Drawing.Point(6, 228);
            this.rbtSubRT.Name = "rbtSubRT";
            this.rbtSubRT.Size = new System.Drawing.Size(140, 22);
            this.rbtSubRT.Text = "Sub RT";
            this.tabSubmissions.Controls.Add(this.rbtSubRT);
            // 
            // rbtSubDPR
            // 
            this.rbtSubDPR.Location = new System.Drawing.Point(6, 256);
            this.rbtSubDPR.Name = "rbtSubDPR";
            this.rbtSubDPR.Size = new System.Drawing.Size(140, 22);
            this.rbtSubDPR.Text = "Sub DPR";
            this.tabSubmissions.Controls.Add(this.rbtSubDPR);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(676, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 22);
            this.label1.Text = "DPRSub Date";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabRT.Controls.Add(this.label1);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(802, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 22);
            this.label2.Text = "DPRSub Date";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabRT.Controls.Add(this.label2);
            // 
            // btnRTDelByUser
            // 
            this.btnRTDelByUser.Location = new System.Drawing.Point(928, 6);
            this.btnRTDelByUser.Name = "btnRTDelByUser";
            this.btnRTDelByUser.Size = new System.Drawing.Size(120, 26);
            this.btnRTDelByUser.Text = "RTDel By User";
            this.tabRT.Controls.Add(this.btnRTDelByUser);
            // 
            // btnRTDelByForm
            // 
            this.btnRTDelByForm.Location = new System.Drawing.Point(6, 38);
            this.btnRTDelByForm.Name = "btnRTDelByForm";
            this.btnRTDelByForm.Size = new System.Drawing.Size(120, 26);
            this.btnRTDelByForm.Text = "RTDel By Form";
            this.tabRT.Controls.Add(this.btnRTDelByForm);
            // 
            // btnDPRDelByUser
            // 
            this.btnDPRDelByUser.Location = new System.Drawing.Point(258, 38);
            this.btnDPRDelByUser.Name = "btnDPRDelByUser";
            this.btnDPRDelByUser.Size = new System.Drawing.Size(120, 26);
            this.btnDPRDelByUser.Text = "DPRDel By User";
            this.tabPhases.Controls.Add(this.btnDPRDelByUser);
            // 
            // btnDPRDelByPhase
            // 
            this.btnDPRDelByPhase.Location = new System.Drawing.Point(384, 38);
            this.btnDPRDelByPhase.Name = "btnDPRDelByPhase";
            this.btnDPRDelByPhase.Size = new System.Drawing.Size(120, 26);
            this.btnDPRDelByPhase.Text = "DPRDel By Phase";
            this.tabPhases.Controls.Add(this.btnDPRDelByPhase);
            // 
            // cmbDPR
            // 
            this.cmbDPR.Location = new System.Drawing.Point(162, 488);
            this.cmbDPR.Name = "cmbDPR";
            this.cmbDPR.Size = new System.Drawing.Size(150, 22);
            this.tabMapTargetPhase.Controls.Add(this.cmbDPR);
            // 
            // cmbTarget
            // 
            this.cmbTarget.Location = new System.Drawing.Point(6, 488);
            this.cmbTarget.Name = "cmbTarget";
            this.cmbTarget.Size = new System.Drawing.Size(150, 22);
            this.tabMapTargetPhase.Controls.Add(this.cmbTarget);
            // 
            // TVRTUsers
            // 
            this.TVRTUsers.CheckBoxes = true;
            this.TVRTUsers.Location = new System.Drawing.Point(6, 74);
            this.TVRTUsers.Name = "TVRTUsers";
            this.TVRTUsers.Size = new System.Drawing.Size(380, 440);
            this.tabRT.Controls.Add(this.TVRTUsers);
            // 
            // TVRTUserForms
            // 
            this.TVRTUserForms.Location = new System.Drawing.Point(392, 74);
            this.TVRTUserForms.Name = "TVRTUserForms";
            this.TVRTUserForms.Size = new System.Drawing.Size(380, 440);
            this.tabRT.Controls.Add(this.TVRTUserForms);
            // 
            // TVDPRPhaseUsers
            // 
            this.TVDPRPhaseUsers.Location = new System.Drawing.Point(392, 516);
            this.TVDPRPhaseUsers.Name = "TVDPRPhaseUsers";
            this.TVDPRPhaseUsers.Size = new System.Drawing.Size(380, 440);
            this.tabPhases.Controls.Add(this.TVDPRPhaseUsers);
            // 
            // TVRTForms
            // 
            this.TVRTForms.Location = new System.Drawing.Point(6, 520);
            this.TVRTForms.Name = "TVRTForms";
            this.TVRTForms.Size = new System.Drawing.Size(380, 440);
            this.tabRT.Controls.Add(this.TVRTForms);
            // 
            // TVRTFormUsers
            // 
            this.TVRTFormUsers.Location = new System.Drawing.Point(392, 520);
            this.TVRTFormUsers.Name = "TVRTFormUsers";
            this.TVRTFormUsers.Size = new System.Drawing.Size(380, 440);
            this.tabRT.Controls.Add(this.TVRTFormUsers);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(6, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 22);
            this.label10.Text = "Target";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabRDC.Controls.Add(this.label10);
            // 
            // btnRDCDelByUser
            // 
            this.btnRDCDelByUser.Location = new System.Drawing.Point(132, 6);
            this.btnRDCDelByUser.Name = "btnRDCDelByUser";
            this.btnRDCDelByUser.Size = new System.Drawing.Size(120, 26);
            this.btnRDCDelByUser.Text = "RDCDel By User";
            this.tabRDC.Controls.Add(this.btnRDCDelByUser);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(258, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 22);
            this.label9.Text = "Target";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabRDC.Controls.Add(this.label9);
            // 
            // btnRDCUnselectAll
            // 
            this.btnRDCUnselectAll.Location = new System.Drawing.Point(384, 6);
            this.btnRDCUnselectAll.Name = "btnRDCUnselectAll";
            this.btnRDCUnselectAll.Size = new System.Drawing.Size(120, 26);
            this.btnRDCUnselectAll.Text = "RDCUnselect All";
            this.tabRDC.Controls.Add(this.btnRDCUnselectAll);
            // 
            // btnRDCSave
            // 
            this.btnRDCSave.Location = new System.Drawing.Point(510, 6);
            this.btnRDCSave.Name = "btnRDCSave";
            this.btnRDCSave.Size = new System.Drawing.Size(120, 26);
            this.btnRDCSave.Text = "RDCSave";
            this.tabRDC.Controls.Add(this.btnRDCSave);
            // 
            // btnRDCDelByForm
            // 
            this.btnRDCDelByForm.Location = new System.Drawing.Point(636, 6);
            this.btnRDCDelByForm.Name = "btnRDCDelByForm";
            this.btnRDCDelByForm.Size = new System.Drawing.Size(120, 26);
            this.btnRDCDelByForm.Text = "RDCDel By Form";
            this.tabRDC.Controls.Add(this.btnRDCDelByForm);
            // 
            // btnRDCDelete
            // 
            this.btnRDCDelete.Location = new System.Drawing.Point(762, 6);
            this.btnRDCDelete.Name = "btnRDCDelete";
            this.btnRDCDelete.Size = new System.Drawing.Size(120, 26);
            this.btnRDCDelete.Text = "RDCDelete";
            this.tabRDC.Controls.Add(this.btnRDCDelete);
            // 
            // TVRDCForms
            // 
            this.TVRDCForms.Location = new System.Drawing.Point(6, 42);
            this.TVRDCForms.Name = "TVRDCForms";
            this.TVRDCForms.Size = new System.Drawing.Size(380, 440);
            this.tabRDC.Controls.Add(this.TVRDCForms);
            // 
            // TVRDCFormUsers
            // 
            this.TVRDCFormUsers.Location = new System.Drawing.Point(392, 42);
            this.TVRDCFormUsers.Name = "TVRDCFormUsers";
            this.TVRDCFormUsers.Size = new System.Drawing.Size(380, 440);
            this.tabRDC.Controls.Add(this.TVRDCFormUsers);
            // 
            // TVRDCUsers
            // 
            this.TVRDCUsers.CheckBoxes = true;
            this.TVRDCUsers.Location = new System.Drawing.Point(778, 42);
            this.TVRDCUsers.Name = "TVRDCUsers";
            this.TVRDCUsers.Size = new System.Drawing.Size(380, 440);
            this.tabRDC.Controls.Add(this.TVRDCUsers);
            // 
            // TVRDCUserForms
            // 
            this.TVRDCUserForms.Location = new System.Drawing.Point(6, 488);
            this.TVRDCUserForms.Name = "TVRDCUserForms";
            this.TVRDCUserForms.Size = new System.Drawing.Size(380, 440);
            this.tabRDC.Controls.Add(this.TVRDCUserForms);
            // 
            // btnSSFrmAssignDelByUser
            // 
            this.btnSSFrmAssignDelByUser.Location = new System.Drawing.Point(6, 6);
            this.btnSSFrmAssignDelByUser.Name = "btnSSFrmAssignDelByUser";
            this.btnSSFrmAssignDelByUser.Size = new System.Drawing.Size(120, 26);
            this.btnSSFrmAssignDelByUser.Text = "SSFrm Assign Del By User";
            this.tabSS.Controls.Add(this.btnSSFrmAssignDelByUser);
            // 
            // btnSSFrmAssignDelByFrm
            // 
            this.btnSSFrmAssignDelByFrm.Location = new System.Drawing.Point(132, 6);
            this.btnSSFrmAssignDelByFrm.Name = "btnSSFrmAssignDelByFrm";
            this.btnSSFrmAssignDelByFrm.Size = new System.Drawing.Size(120, 26);
            this.btnSSFrmAssignDelByFrm.Text = "SSFrm Assign Del By Frm";
            this.tabSS.Controls.Add(this.btnSSFrmAssignDelByFrm);
            // 
            // btnSSFrmAssignDelUserForm
            // 
            this.btnSSFrmAssignDelUserForm.Location = new System.Drawing.Point(258, 6);
            this.btnSSFrmAssignDelUserForm.Name = "btnSSFrmAssignDelUserForm";
            this.btnSSFrmAssignDelUserForm.Size = new System.Drawing.Size(120, 26);
            this.btnSSFrmAssignDelUserForm.Text = "SSFrm Assign Del User Form";
            this.tabSS.Controls.Add(this.btnSSFrmAssignDelUserForm);
            // 
            // btnSSFrmAssignUnSelAll
            // 
            this.btnSSFrmAssignUnSelAll.Location = new System.Drawing.Point(384, 6);
            this.btnSSFrmAssignUnSelAll.Name = "btnSSFrmAssignUnSelAll";
            this.btnSSFrmAssignUnSelAll.Size = new System.Drawing.Size(120, 26);
            this.btnSSFrmAssignUnSelAll.Text = "SSFrm Assign Un Sel All";
            this.tabSS.Controls.Add(this.btnSSFrmAssignUnSelAll);
            // 
            // btnSSFrmAssignSave
            // 
            this.btnSSFrmAssignSave.Location = new System.Drawing.Point(510, 6);
            this.btnSSFrmAssignSave.Name = "btnSSFrmAssignSave";
            this.btnSSFrmAssignSave.Size = new System.Drawing.Size(120, 26);
            this.btnSSFrmAssignSave.Text = "SSFrm Assign Save";
            this.tabSS.Controls.Add(this.btnSSFrmAssignSave);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(636, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 22);
            this.label3.Text = "Target";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabSS.Controls.Add(this.label3);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(762, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(120, 22);
            this.label5.Text = "Target";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabSS.Controls.Add(this.label5);
            // 
            // TVSS
            // 
            this.TVSS.Location = new System.Drawing.Point(6, 42);
            this.TVSS.Name = "TVSS";
            this.TVSS.Size = new System.Drawing.Size(380, 440);
            this.tabSS.Controls.Add(this.TVSS);
            // 
            // TVSSFormUser
            // 
            this.TVSSFormUser.Location = new System.Drawing.Point(392, 42);
            this.TVSSFormUser.Name = "TVSSFormUser";
            this.TVSSFormUser.Size = new System.Drawing.Size(380, 440);
            this.tabSS.Controls.Add(this.TVSSFormUser);
            // 
            // TVSSUser
            // 
            this.TVSSUser.CheckBoxes = true;
            this.TVSSUser.Location = new System.Drawing.Point(778, 42);
            this.TVSSUser.Name = "TVSSUser";
            this.TVSSUser.Size = new System.Drawing.Size(380, 440);
            this.tabSS.Controls.Add(this.TVSSUser);
            // 
            // TVSSUserFormSS
            // 
            this.TVSSUserFormSS.Location = new System.Drawing.Point(6, 488);
            this.TVSSUserFormSS.Name = "TVSSUserFormSS";
            this.TVSSUserFormSS.Size = new System.Drawing.Size(380, 440);
            this.tabSS.Controls.Add(this.TVSSUserFormSS);
            // 
            // btnDocFrmAssignDelByUser
            // 
            this.btnDocFrmAssignDelByUser.Location = new System.Drawing.Point(6, 6);
            this.btnDocFrmAssignDelByUser.Name = "btnDocFrmAssignDelByUser";
            this.btnDocFrmAssignDelByUser.Size = new System.Drawing.Size(120, 26);
            this.btnDocFrmAssignDelByUser.Text = "Doc Frm Assign Del By User";
            this.tabDocs.Controls.Add(this.btnDocFrmAssignDelByUser);
            // 
            // btnDocFrmAssignDelByFrm
            // 
            this.btnDocFrmAssignDelByFrm.Location = new System.Drawing.Point(132, 6);
            this.btnDocFrmAssignDelByFrm.Name = "btnDocFrmAssignDelByFrm";
            this.btnDocFrmAssignDelByFrm.Size = new System.Drawing.Size(120, 26);
            this.btnDocFrmAssignDelByFrm.Text = "Doc Frm Assign Del By Frm";
            this.tabDocs.Controls.Add(this.btnDocFrmAssignDelByFrm);
            // 
            // btnDocFrmAssignDelUserForm
            // 
            this.btnDocFrmAssignDelUserForm.Location = new System.Drawing.Point(258, 6);
            this.btnDocFrmAssignDelUserForm.Name = "btnDocFrmAssignDelUserForm";
            this.btnDocFrmAssignDelUserForm.Size = new System.Drawing.Size(120, 26);
            this.btnDocFrmAssignDelUserForm.Text = "Doc Frm Assign Del User Form";
            this.tabDocs.Controls.Add(this.btnDocFrmAssignDelUserForm);
            // 
            // btnDefUnSelectAll
            // 
            this.btnDefUnSelectAll.Location = new System.Drawing.Point(384, 6);
            this.btnDefUnSelectAll.Name = "btnDefUnSelectAll";
            this.btnDefUnSelectAll.Size = new System.Drawing.Size(120, 26);
            this.btnDefUnSelectAll.Text = "Def Un Select All";
            this.tabDocs.Controls.Add(this.btnDefUnSelectAll);
            // 
            // btnDocSave
            // 
            this.btnDocSave.Location = new System.Drawing.Point(510, 6);
            this.btnDocSave.Name = "btnDocSave";
            this.btnDocSave.Size = new System.Drawing.Size(120, 26);
            this.btnDocSave.Text = "Doc Save";
            this.tabDocs.Controls.Add(this.btnDocSave);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(636, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 22);
            this.label6.Text = "Target";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDocs.Controls.Add(this.label6);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(762, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(120, 22);
            this.label7.Text = "Target";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDocs.Controls.Add(this.label7);
            // 
            // TVDocsFolders
            // 
            this.TVDocsFolders.Location = new System.Drawing.Point(6, 42);
            this.TVDocsFolders.Name = "TVDocsFolders";
            this.TVDocsFolders.Size = new System.Drawing.Size(380, 440);
            this.tabDocs.Controls.Add(this.TVDocsFolders);
            // 
            // TVDocFormUser
            // 
            this.TVDocFormUser.Location = new System.Drawing.Point(392, 42);
            this.TVDocFormUser.Name = "TVDocFormUser";
            this.TVDocFormUser.Size = new System.Drawing.Size(380, 440);
            this.tabDocs.Controls.Add(this.TVDocFormUser);
            // 
            // TVDocUsers
            // 
            this.TVDocUsers.CheckBoxes = true;
            this.TVDocUsers.Location = new System.Drawing.Point(778, 42);
            this.TVDocUsers.Name = "TVDocUsers";
            this.TVDocUsers.Size = new System.Drawing.Size(380, 440);
            this.tabDocs.Controls.Add(this.TVDocUsers);
            // 
            // TVDocUserFormSS
            // 
            this.TVDocUserFormSS.Location = new System.Drawing.Point(6, 488);
            this.TVDocUserFormSS.Name = "TVDocUserFormSS";
            this.TVDocUserFormSS.Size = new System.Drawing.Size(380, 440);
            this.tabDocs.Controls.Add(this.TVDocUserFormSS);
            // 
            // btnLabTestDelByUser
            // 
            this.btnLabTestDelByUser.Location = new System.Drawing.Point(6, 6);
            this.btnLabTestDelByUser.Name = "btnLabTestDelByUser";
            this.btnLabTestDelByUser.Size = new System.Drawing.Size(120, 26);
            this.btnLabTestDelByUser.Text = "Lab Test Del By User";
            this.tabLabTest.Controls.Add(this.btnLabTestDelByUser);
            // 
            // btnLabTestUnselectAll
            // 
            this.btnLabTestUnselectAll.Location = new System.Drawing.Point(132, 6);
            this.btnLabTestUnselectAll.Name = "btnLabTestUnselectAll";
            this.btnLabTestUnselectAll.Size = new System.Drawing.Size(120, 26);
            this.btnLabTestUnselectAll.Text = "Lab Test Unselect All";
            this.tabLabTest.Controls.Add(this.btnLabTestUnselectAll);
            // 
            // btnLabTestSave
            // 
            this.btnLabTestSave.Location = new System.Drawing.Point(258, 6);
            this.btnLabTestSave.Name = "btnLabTestSave";
            this.btnLabTestSave.Size = new System.Drawing.Size(120, 26);
            this.btnLabTestSave.Text = "Lab Test Save";
            this.tabLabTest.Controls.Add(this.btnLabTestSave);
            // 
            // btnLabTestDelByForm
            // 
            this.btnLabTestDelByForm.Location = new System.Drawing.Point(384, 6);
            this.btnLabTestDelByForm.Name = "btnLabTestDelByForm";
            this.btnLabTestDelByForm.Size = new System.Drawing.Size(120, 26);
            this.btnLabTestDelByForm.Text = "Lab Test Del By Form";
            this.tabLabTest.Controls.Add(this.btnLabTestDelByForm);
            // 
            // btnLabTestDelUseForm
            // 
            this.btnLabTestDelUseForm.Location = new System.Drawing.Point(510, 6);
            this.btnLabTestDelUseForm.Name = "btnLabTestDelUseForm";
            this.btnLabTestDelUseForm.Size = new System.Drawing.Size(120, 26);
            this.btnLabTestDelUseForm.Text = "Lab Test Del Use Form";
            this.tabLabTest.Controls.Add(this.btnLabTestDelUseForm);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(636, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 22);
            this.label11.Text = "Target";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabLabTest.Controls.Add(this.label11);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(762, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 22);
            this.label12.Text = "Target";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabLabTest.Controls.Add(this.label12);
            // 
            // TVLabTestForm
            // 
            this.TVLabTestForm.Location = new System.Drawing.Point(6, 42);
            this.TVLabTestForm.Name = "TVLabTestForm";
            this.TVLabTestForm.Size = new System.Drawing.Size(380, 440);
            this.tabLabTest.Controls.Add(this.TVLabTestForm);
            // 
            // TVLabTestFormUsers
            // 
            this.TVLabTestFormUsers.Location = new System.Drawing.Point(392, 42);
            this.TVLabTestFormUsers.Name = "TVLabTestFormUsers";
            this.TVLabTestFormUsers.Size = new System.Drawing.Size(380, 440);
            this.tabLabTest.Controls.Add(this.TVLabTestFormUsers);
            // 
            // TVLabTestUser
            // 
            this.TVLabTestUser.CheckBoxes = true;
            this.TVLabTestUser.Location = new System.Drawing.Point(778, 42);
            this.TVLabTestUser.Name = "TVLabTestUser";
            this.TVLabTestUser.Size = new System.Drawing.Size(380, 440);
            this.tabLabTest.Controls.Add(this.TVLabTestUser);
            // 
            // TVLabTestUserForms
            // 
            this.TVLabTestUserForms.Location = new System.Drawing.Point(6, 488);
            this.TVLabTestUserForms.Name = "TVLabTestUserForms";
            this.TVLabTestUserForms.Size = new System.Drawing.Size(380, 440);
            this.tabLabTest.Controls.Add(this.TVLabTestUserForms);
            // 
            // TC
            // 
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Controls.Add(this.tabAuthKeys);
            this.TC.Controls.Add(this.tabPhases);
            this.TC.Controls.Add(this.tabMapTargetPhase);
            this.TC.Controls.Add(this.tabSubmissions);
            this.TC.Controls.Add(this.tabRT);
            this.TC.Controls.Add(this.tabRDC);
            this.TC.Controls.Add(this.tabSS);
            this.TC.Controls.Add(this.tabDocs);
            this.TC.Controls.Add(this.tabLabTest);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            // 
            // tabAuthKeys
            // 
            this.tabAuthKeys.AutoScroll = true;
            this.tabAuthKeys.Name = "tabAuthKeys";
            this.tabAuthKeys.Text = "Auth Keys";
            this.tabAuthKeys.UseVisualStyleBackColor = true;
            // 
            // tabPhases
            // 
            this.tabPhases.AutoScroll = true;
            this.tabPhases.Name = "tabPhases";
            this.tabPhases.Text = "Phases";
            this.tabPhases.UseVisualStyleBackColor = true;
            // 
            // tabMapTargetPhase
            // 
            this.tabMapTargetPhase.AutoScroll = true;
            this.tabMapTargetPhase.Name = "tabMapTargetPhase";
            this.tabMapTargetPhase.Text = "Map Target Phase";
            this.tabMapTargetPhase.UseVisualStyleBackColor = true;
            // 
            // tabSubmissions
            // 
            this.tabSubmissions.AutoScroll = true;
            this.tabSubmissions.Name = "tabSubmissions";
            this.tabSubmissions.Text = "Submissions";
            this.tabSubmissions.UseVisualStyleBackColor = true;
            // 
            // tabRT
            // 
            this.tabRT.AutoScroll = true;
            this.tabRT.Name = "tabRT";
            this.tabRT.Text = "RT";
            this.tabRT.UseVisualStyleBackColor = true;
            // 
            // tabRDC
            // 
            this.tabRDC.AutoScroll = true;
            this.tabRDC.Name = "tabRDC";
            this.tabRDC.Text = "RDC";
            this.tabRDC.UseVisualStyleBackColor = true;
            // 
            // tabSS
            // 
            this.tabSS.AutoScroll = true;
            this.tabSS.Name = "tabSS";
            this.tabSS.Text = "SS";
            this.tabSS.UseVisualStyleBackColor = true;
            // 
            // tabDocs
            // 
            this.tabDocs.AutoScroll = true;
            this.tabDocs.Name = "tabDocs";
            this.tabDocs.Text = "Docs";
            this.tabDocs.UseVisualStyleBackColor = true;
            // 
            // tabLabTest
            // 
            this.tabLabTest.AutoScroll = true;
            this.tabLabTest.Name = "tabLabTest";
            this.tabLabTest.Text = "Lab Test";
            this.tabLabTest.UseVisualStyleBackColor = true;
            // 
            // events
            // 
            this.btnDocFrmAssignDelByUser.Click += new System.EventHandler(this.btnDocFrmAssignDelByUser_Click);
            this.btnDocFrmAssignDelUserForm.Click += new System.EventHandler(this.btnDocFrmAssignDelUserForm_Click);
            this.TVUsers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVUsers_AfterSelect);
            this.btnDeleteByUser.Click += new System.EventHandler(this.btnDeleteByUser_Click);
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            this.xDPRSubCal.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xDPRSubCal_DateSelected);
            this.txtDPRSubDate.DoubleClick += new System.EventHandler(this.txtDPRSubDate_DoubleClick);
            this.btnDPRSubShowDetails.Click += new System.EventHandler(this.btnDPRSubShowDetails_Click);
            this.SpShSubmission.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShSubmission_PopupMenuShowing);
            this.btnDPRSubByDay.Click += new System.EventHandler(this.btnDPRSubByDay_Click);
            this.btnDPRSubByMonth.Click += new System.EventHandler(this.btnDPRSubByMonth_Click);
            this.rbtDPRFrmAssignApproval3.CheckedChanged += new System.EventHandler(this.rbtDPRFrmAssignroval3_CheckedChanged);
            this.TVDPRAllocatedForms.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDPRAllocatedForms_AfterSelect);
            this.btnDPRFrmAssignDelete.Click += new System.EventHandler(this.btnDPRFrmAssignDelete_Click);
            this.btnDPRDelByUser.Click += new System.EventHandler(this.btnDPRDelByUser_Click);
            this.btnDPRDelByPhase.Click += new System.EventHandler(this.btnDPRDelByPhase_Click);
            this.btnSave.Click += new System.EventHandler(this.btnSave_Click);
            this.TVRTUserForms.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRTUserForms_AfterSelect);
            this.btnRTDelUserForm.Click += new System.EventHandler(this.btnRTDelUserForm_Click);
            this.btnRTDelByForm.Click += new System.EventHandler(this.btnRTDelByForm_Click);
            this.btnRTDelByUser.Click += new System.EventHandler(this.btnRTDelByUser_Click);
            this.btnSSFrmAssignSave.Click += new System.EventHandler(this.btnSSFrmAssignSave_Click);
            this.TVSS.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSS_AfterSelect);
            this.btnSSFrmAssignUnSelAll.Click += new System.EventHandler(this.btnSSFrmAssignUnSelAll_Click);
            this.btnSSFrmAssignDelByFrm.Click += new System.EventHandler(this.btnSSFrmAssignDelByFrm_Click);
            this.btnSSFrmAssignDelByUser.Click += new System.EventHandler(this.btnSSFrmAssignDelByUser_Click);
            this.btnSSFrmAssignDelUserForm.Click += new System.EventHandler(this.btnSSFrmAssignDelUserForm_Click);
            this.TVSSUser.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSSUser_AfterSelect);
            this.btnRDCSave.Click += new System.EventHandler(this.btnRDCSave_Click);
            this.TVRDCForms.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRDCForms_AfterSelect);
            this.btnRDCUnselectAll.Click += new System.EventHandler(this.btnRDCUnselectAll_Click);
            this.btnRDCDelete.Click += new System.EventHandler(this.btnRDCDelete_Click);
            this.btnRDCDelByForm.Click += new System.EventHandler(this.btnRDCDelByForm_Click);
            this.btnRDCDelByUser.Click += new System.EventHandler(this.btnRDCDelByUser_Click);
            this.TVRDCUsers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRDCUsers_AfterSelect);
            this.TVLabTestForm.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVLabTestForm_AfterSelect);
            this.TVLabTestUser.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVLabTestUser_AfterSelect);
            this.btnLabTestSave.Click += new System.EventHandler(this.btnLabTestSave_Click);
            this.btnLabTestUnselectAll.Click += new System.EventHandler(this.btnLabTestUnselectAll_Click);
            this.btnLabTestDelByForm.Click += new System.EventHandler(this.btnLabTestDelByForm_Click);
            this.btnLabTestDelByUser.Click += new System.EventHandler(this.btnLabTestDelByUser_Click);
            this.btnLabTestDelUseForm.Click += new System.EventHandler(this.btnLabTestDelUseForm_Click);
            this.btnDefUnSelectAll.Click += new System.EventHandler(this.btnDocUnSelectAll_Click);
            this.btnDocSave.Click += new System.EventHandler(this.btnDocSave_Click);
            this.TVDocsFolders.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDocsFolders_AfterSelect);
            this.TVDocUsers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDocUsers_AfterSelect);
            this.btnDocFrmAssignDelByFrm.Click += new System.EventHandler(this.btnDocFrmAssignDelByFrm_Click);
            this.TVRndKeys.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRndKeys.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDPRPhase.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDPRPhase.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDPRUsers.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDPRUsers.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDPRUsersPhase.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDPRUsersPhase.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVUsers.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVUsers.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVType.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVType.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRTUsers.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRTUsers.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRTUserForms.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRTUserForms.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDPRPhaseUsers.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDPRPhaseUsers.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRTForms.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRTForms.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRTFormUsers.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRTFormUsers.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVSS.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVSS.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVSSFormUser.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVSSFormUser.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVSSUser.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVSSUser.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVSSUserFormSS.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVSSUserFormSS.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDocsFolders.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDocsFolders.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDocFormUser.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDocFormUser.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDocUsers.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDocUsers.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVDocUserFormSS.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVDocUserFormSS.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRDCForms.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRDCForms.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRDCFormUsers.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRDCFormUsers.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRDCUsers.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRDCUsers.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRDCUserForms.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRDCUserForms.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVLabTestForm.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVLabTestForm.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVLabTestFormUsers.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVLabTestFormUsers.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVLabTestUser.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVLabTestUser.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVLabTestUserForms.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVLabTestUserForms.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            this.btnAssignKey.Click += new System.EventHandler(this.btnAssignKey_Click);
            this.btnEmpRemove.Click += new System.EventHandler(this.btnEmpRemove_Click);
            this.TVRndKeys.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRndKeys_AfterSelect);
            this.SPSH.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSH_PopupMenuShowing);
            this.TVDPRPhase.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDPRFrmAssign_AfterSelect);
            this.btnDPRFrmAssignUnselectAll.Click += new System.EventHandler(this.btnDPRFrmAssignUnselectAll_Click);
            this.btnDPRFrmAssignSave.Click += new System.EventHandler(this.btnDPRFrmAssignSave_Click);
            this.rbtDPRFrmAssignDataEntry.CheckedChanged += new System.EventHandler(this.rbtDPRFrmAssignDataEntry_CheckedChanged);
            this.rbtDPRFrmAssignApprove1.CheckedChanged += new System.EventHandler(this.rbtDPRFrmAssignApprove1_CheckedChanged);
            this.rbtDPRFrmAssignApproval2.CheckedChanged += new System.EventHandler(this.rbtDPRFrmAssignApproval2_CheckedChanged);
            this.TVDPRUsers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDPRFrmAssignProcessors_AfterSelect);
            this.btnRTFrmAssignSave.Click += new System.EventHandler(this.btnRTFrmAssignSave_Click);
            this.TVRTForms.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRTFrmAssign_AfterSelect);
            this.btnRTFrmAssignUnselectAll.Click += new System.EventHandler(this.btnRTFrmAssignUnselectAll_Click);
            this.TVRTUsers.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TV123_AfterSelect);
            // 
            // frmMoApp
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.TC);
            this.Name = "frmMoApp";
            this.Text = "Mo App";
            this.Load += new System.EventHandler(this.frmMoApp_Load);
            this.TC.ResumeLayout(false);
            this.tabAuthKeys.ResumeLayout(false);
            this.tabPhases.ResumeLayout(false);
            this.tabMapTargetPhase.ResumeLayout(false);
            this.tabSubmissions.ResumeLayout(false);
            this.tabRT.ResumeLayout(false);
            this.tabRDC.ResumeLayout(false);
            this.tabSS.ResumeLayout(false);
            this.tabDocs.ResumeLayout(false);
            this.tabLabTest.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.Button btnDPRSubShowDetails;
        private System.Windows.Forms.TreeView TVDPRAllocatedForms;
        private System.Windows.Forms.Button btnDPRFrmAssignDelete;
        private System.Windows.Forms.Button btnEmpRemove;
    }
}
