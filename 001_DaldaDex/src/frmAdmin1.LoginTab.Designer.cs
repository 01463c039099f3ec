using System.Drawing;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmAdmin1 : System.Windows.Forms.Form
    {
        /// <summary>
        /// Builds every tab and control; setup continues in InitializeComponentPart2 through Part5.
        /// </summary>
        private void InitializeComponent()
        {
            TC = new TabControl();
            tabAdminLogin = new TabPage();
            splitContainer41 = new SplitContainer();
            splitContainer3 = new SplitContainer();
            chkPwdRemember = new CheckBox();
            btnAdminLoginLogin = new Button();
            rbtnAdminLAzure = new RadioButton();
            lblIPAddress = new Label();
            lblServerDrive = new Label();
            label16 = new Label();
            rbtnAdminLNonAzure = new RadioButton();
            label17 = new Label();
            CmbAdminLogInDrive = new ComboBox();
            txtAdminLoginAName = new TextBox();
            txtLoginIP = new TextBox();
            txtAdminLoginPWD = new TextBox();
            splitContainer31 = new SplitContainer();
            btnAdminLoginChkMyBook = new Button();
            ChkAdminLoginSendEMail = new CheckBox();
            btnAdminLoginReCreateLogin = new Button();
            btnAdminLoginGetRelDate = new Button();
            btnAdminLoginSetRelDate = new Button();
            txtAdminLoginRelDate = new TextBox();
            lblAdminLoginRDate = new Label();
            splitContainer35 = new SplitContainer();
            xCalender = new MonthCalendar();
            TVAdminLogIn = new TreeView();
            lblAdminLoginProject = new Label();
            TVLogAdmin = new TreeView();
            label5 = new Label();
            tabMyBook = new TabPage();
            splitContainer13 = new SplitContainer();
            TVMBUsers = new TreeView();
            lblMBUsers = new Label();
            splitContainer14 = new SplitContainer();
            splitContainer16 = new SplitContainer();
            btnMBUnSelAll = new Button();
            btnMBSelAll = new Button();
            btnMBAssignAdmin = new Button();
            btnMBClear = new Button();
            btnMBClrDeletedData = new Button();
            TVMBLog = new TreeView();
            tabProject = new TabPage();
            splitContainer10 = new SplitContainer();
            TVProjects = new TreeView();
            lblPrjProjects = new Label();
            splitContainer34 = new SplitContainer();
            splitContainer30 = new SplitContainer();
            btnPrjAddDef = new Button();
            btnPrjDeleteVer = new Button();
            btnPrjAddVer = new Button();
            txtPrjGrp = new TextBox();
            lblPrjGroup = new Label();
            btnPrjWrite = new Button();
            btnMoveDown = new Button();
            btnMoveUp = new Button();
            btnPrjUpdate = new Button();
            txtPrjCode = new TextBox();
            btnPrjExit = new Button();
            txtPrjName = new TextBox();
            btnPrjAdd = new Button();
            lblPrjName = new Label();
            btnPrjDelete = new Button();
            lblPrjCode = new Label();
            txtPrjDesc = new TextBox();
            lblPrjDesc = new Label();
            TVPrjLog = new TreeView();
            tabUsers = new TabPage();
            splitContainer36 = new SplitContainer();
            txtUserName = new TextBox();
            lblUserName = new Label();
            txtUserMobileNo2 = new TextBox();
            lblUserMobileNo2 = new Label();
            txtUserEmail1 = new TextBox();
            lblUserEmail1 = new Label();
            txtUserMobileNo1 = new TextBox();
            lblUserMobileNo1 = new Label();
            txtUserEmail2 = new TextBox();
            lblUserEmail2 = new Label();
            splitContainer1 = new SplitContainer();
            TVUser = new TreeView();
            lblUser = new Label();
            splitContainer12 = new SplitContainer();
            btnUserUpDateName = new Button();
            btnUserWriteSelectedGrp = new Button();
            btnUserRead = new Button();
            btnUserReSendMail = new Button();
            btnUserResetMoAppRegKey = new Button();
            btnUserUpdateMBNo = new Button();
            ChkUserSendEMail = new CheckBox();
            btnUserResetPW = new Button();
            btnUserUpdateEMail = new Button();
            btnUserDelete = new Button();
            btnUserAdd = new Button();
            btnUserAddGrp = new Button();
            txtUserAutoPW = new TextBox();
            txtUserIMEI1 = new TextBox();
            lblUserAutoPW = new Label();
            lblUserIMEI1 = new Label();
            TVUserLog = new TreeView();
            tabPrjUsers = new TabPage();
            splitContainer5 = new SplitContainer();
            TVPrjUserProjects = new TreeView();
            lblPrjUserProjects = new Label();
            splitContainer4 = new SplitContainer();
            TVPrjUserUsers = new TreeView();
            lblPrjUserUsers = new Label();
            splitContainer6 = new SplitContainer();
            btnPrjUserUnSelAll = new Button();
            cmbPrjUserGrade = new ComboBox();
            btnPrjUserAdd = new Button();
            btnPrjUserDelete = new Button();
            TVPrjUsers = new TreeView();
            lblPrjUserProjectUsers = new Label();
            tabUserRoles = new TabPage();
            splitContainer7 = new SplitContainer();
            splitContainer8 = new SplitContainer();
            TVUserRolePrj = new TreeView();
            lblUserRolePrj = new Label();
            TVUserRoleRoles = new TreeView();
            lblUserRoleRoles = new Label();
            splitContainer9 = new SplitContainer();
            btnRoleAssign = new Button();
            btnRoleClear = new Button();
            TVUserRoleUserRoles = new TreeView();
            lblUserRoleUserRoles = new Label();
            tabUpdatePrj = new TabPage();
            splitContainer2 = new SplitContainer();
            TVUpdateMain = new TreeView();
            lblCDBProjects = new Label();
            splitContainer21 = new SplitContainer();
            btnUpdateForceLogout = new Button();
            btnUpdateUnSelAll = new Button();
            btnUpdateSelAll = new Button();
            btnUpdatePrj = new Button();
            TVCDBLog = new TreeView();
            tabSelBU = new TabPage();
            splitContainer17 = new SplitContainer();
            splitContainer18 = new SplitContainer();
            CmbSelBULocalDrive = new ComboBox();
            lblSelBULocalDrive = new Label();
            btnSelBUBackUp = new Button();
            splitContainer22 = new SplitContainer();
            TVSelBUPrj = new TreeView();
            lblSelUpProjects = new Label();
            splitContainer39 = new SplitContainer();
            TVSelBUSelBU = new TreeView();
            lblSelBUSelectiveBackup = new Label();
            TVSelBUTables = new TreeView();
            lblSelBUTables = new Label();
            splitContainer19 = new SplitContainer();
            btnSelBURestore = new Button();
            TVSelBUFilePrj = new TreeView();
            lblSelBUBackUpFiles = new Label();
            tabServerBU = new TabPage();
            splitContainer11 = new SplitContainer();
            TVSerBUPrj = new TreeView();
            lblSerBUProjects = new Label();
            splitContainer15 = new SplitContainer();
            splitContainer33 = new SplitContainer();
            btnserBUUsersLogins = new Button();
            btnSerBUUnSelAll = new Button();
            btnSerBUSelAll = new Button();
            txtSerBUTimeOut = new TextBox();
            lblSerBUTimeOut = new Label();
            cmbSerBUServerDrive = new ComboBox();
            btnSerBURestore = new Button();
            lblSerBUServerDrive = new Label();
            btnSerBUDelete = new Button();
            btnSerBUBackUp = new Button();
            TVSerBUFiles = new TreeView();
            label6 = new Label();
            tabDataViewer = new TabPage();
            splitContainer23 = new SplitContainer();
            btnDViewerView = new Button();
            btnDViewerClearGarbage = new Button();
            btnDViewerExit = new Button();
            splitContainer24 = new SplitContainer();
            splitContainer27 = new SplitContainer();
            TVDViewerProjects = new TreeView();
            lblDViewerProjects = new Label();
            TVDViewerTables = new TreeView();
            lblDViewerTables = new Label();
            SPSCDViewer = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabDataViewer1 = new TabPage();
            splitContainer45 = new SplitContainer();
            btnDataViewewr1ViewTableCount = new Button();
            btnDataViewer1View = new Button();
            splitContainer46 = new SplitContainer();
            splitContainer47 = new SplitContainer();
            TVDataViewer1Prj = new TreeView();
            label3 = new Label();
            TVDataViewer1Table = new TreeView();
            label4 = new Label();
            SpShDataViewer1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabDelDataViewer = new TabPage();
            splitContainer25 = new SplitContainer();
            btnDelDataViewerRecover = new Button();
            btnDelDataViewerDelSelTable = new Button();
            btnDelDataViewerDelAll = new Button();
            txtDelDataViewerDate = new TextBox();
            label9 = new Label();
            btnDelDataViewerView = new Button();
            splitContainer26 = new SplitContainer();
            splitContainer28 = new SplitContainer();
            TVDelDataViewerProjects = new TreeView();
            lblDelDataViewerProjects = new Label();
            CalDelDataViewer = new MonthCalendar();
            TVDelDataViewerTables = new TreeView();
            lblDelDataViewerTables = new Label();
            SPSCDelDataViewer = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabPrjStatus = new TabPage();
            splitContainer32 = new SplitContainer();
            btnPrjStatusSaveFile = new Button();
            btnPrjStatusStop = new Button();
            btnPrjStatusSendMail = new Button();
            btnPrjStatusShow = new Button();
            splitContainer38 = new SplitContainer();
            SPSCPrjStatus = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            TVPrjStatusUserSS = new TreeView();
            lblPrjStatusUserSS = new Label();
            tabTraining = new TabPage();
            splitContainer42 = new SplitContainer();
            btnTrainingSelectFolder = new Button();
            chkTrainingLoadDemoData = new CheckBox();
            btnTrainingDelAll = new Button();
            txtCount = new TextBox();
            btnTrainingCreatePrj = new Button();
            splitContainer43 = new SplitContainer();
            splitContainer44 = new SplitContainer();
            TVTraining = new TreeView();
            label1 = new Label();
            TVTrainingFiles = new TreeView();
            label2 = new Label();
            SpShData = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            SpShTraining = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            tabFolderPermissions = new TabPage();
            splitContainer40 = new SplitContainer();
            splitContainer48 = new SplitContainer();
            splitContainer49 = new SplitContainer();
            TVFolderPermissionUsers = new TreeView();
            label7 = new Label();
            mOpenFile = new OpenFileDialog();
            FBD = new FolderBrowserDialog();
            TC.SuspendLayout();
            tabAdminLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer41).BeginInit();
            splitContainer41.Panel1.SuspendLayout();
            splitContainer41.Panel2.SuspendLayout();
            splitContainer41.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer3).BeginInit();
            splitContainer3.Panel1.SuspendLayout();
            splitContainer3.Panel2.SuspendLayout();
            splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer31).BeginInit();
            splitContainer31.Panel1.SuspendLayout();
            splitContainer31.Panel2.SuspendLayout();
            splitContainer31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer35).BeginInit();
            splitContainer35.Panel1.SuspendLayout();
            splitContainer35.Panel2.SuspendLayout();
            splitContainer35.SuspendLayout();
            tabMyBook.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer13).BeginInit();
            splitContainer13.Panel1.SuspendLayout();
            splitContainer13.Panel2.SuspendLayout();
            splitContainer13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer14).BeginInit();
            splitContainer14.Panel1.SuspendLayout();
            splitContainer14.Panel2.SuspendLayout();
            splitContainer14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer16).BeginInit();
            splitContainer16.Panel1.SuspendLayout();
            splitContainer16.Panel2.SuspendLayout();
            splitContainer16.SuspendLayout();
            tabProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer10).BeginInit();
            splitContainer10.Panel1.SuspendLayout();
            splitContainer10.Panel2.SuspendLayout();
            splitContainer10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer34).BeginInit();
            splitContainer34.Panel1.SuspendLayout();
            splitContainer34.Panel2.SuspendLayout();
            splitContainer34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer30).BeginInit();
            splitContainer30.Panel1.SuspendLayout();
            splitContainer30.Panel2.SuspendLayout();
            splitContainer30.SuspendLayout();
            tabUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer36).BeginInit();
            splitContainer36.Panel1.SuspendLayout();
            splitContainer36.Panel2.SuspendLayout();
            splitContainer36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer1).BeginInit();
            splitContainer1.Panel1.SuspendLayout();
            splitContainer1.Panel2.SuspendLayout();
            splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer12).BeginInit();
            splitContainer12.Panel1.SuspendLayout();
            splitContainer12.Panel2.SuspendLayout();
            splitContainer12.SuspendLayout();
            tabPrjUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer5).BeginInit();
            splitContainer5.Panel1.SuspendLayout();
            splitContainer5.Panel2.SuspendLayout();
            splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer4).BeginInit();
            splitContainer4.Panel1.SuspendLayout();
            splitContainer4.Panel2.SuspendLayout();
            splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer6).BeginInit();
            splitContainer6.Panel1.SuspendLayout();
            splitContainer6.Panel2.SuspendLayout();
            splitContainer6.SuspendLayout();
            tabUserRoles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer7).BeginInit();
            splitContainer7.Panel1.SuspendLayout();
            splitContainer7.Panel2.SuspendLayout();
            splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer8).BeginInit();
            splitContainer8.Panel1.SuspendLayout();
            splitContainer8.Panel2.SuspendLayout();
            splitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer9).BeginInit();
            splitContainer9.Panel1.SuspendLayout();
            splitContainer9.Panel2.SuspendLayout();
            splitContainer9.SuspendLayout();
            tabUpdatePrj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer2).BeginInit();
            splitContainer2.Panel1.SuspendLayout();
            splitContainer2.Panel2.SuspendLayout();
            splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer21).BeginInit();
            splitContainer21.Panel1.SuspendLayout();
            splitContainer21.Panel2.SuspendLayout();
            splitContainer21.SuspendLayout();
            tabSelBU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer17).BeginInit();
            splitContainer17.Panel1.SuspendLayout();
            splitContainer17.Panel2.SuspendLayout();
            splitContainer17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer18).BeginInit();
            splitContainer18.Panel1.SuspendLayout();
            splitContainer18.Panel2.SuspendLayout();
            splitContainer18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer22).BeginInit();
            splitContainer22.Panel1.SuspendLayout();
            splitContainer22.Panel2.SuspendLayout();
            splitContainer22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer39).BeginInit();
            splitContainer39.Panel1.SuspendLayout();
            splitContainer39.Panel2.SuspendLayout();
            splitContainer39.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer19).BeginInit();
            splitContainer19.Panel1.SuspendLayout();
            splitContainer19.Panel2.SuspendLayout();
            splitContainer19.SuspendLayout();
            tabServerBU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer11).BeginInit();
            splitContainer11.Panel1.SuspendLayout();
            splitContainer11.Panel2.SuspendLayout();
            splitContainer11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer15).BeginInit();
            splitContainer15.Panel1.SuspendLayout();
            splitContainer15.Panel2.SuspendLayout();
            splitContainer15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer33).BeginInit();
            splitContainer33.Panel1.SuspendLayout();
            splitContainer33.SuspendLayout();
            tabDataViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer23).BeginInit();
            splitContainer23.Panel1.SuspendLayout();
            splitContainer23.Panel2.SuspendLayout();
            splitContainer23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer24).BeginInit();
            splitContainer24.Panel1.SuspendLayout();
            splitContainer24.Panel2.SuspendLayout();
            splitContainer24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer27).BeginInit();
            splitContainer27.Panel1.SuspendLayout();
            splitContainer27.Panel2.SuspendLayout();
            splitContainer27.SuspendLayout();
            tabDataViewer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer45).BeginInit();
            splitContainer45.Panel1.SuspendLayout();
            splitContainer45.Panel2.SuspendLayout();
            splitContainer45.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer46).BeginInit();
            splitContainer46.Panel1.SuspendLayout();
            splitContainer46.Panel2.SuspendLayout();
            splitContainer46.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer47).BeginInit();
            splitContainer47.Panel1.SuspendLayout();
            splitContainer47.Panel2.SuspendLayout();
            splitContainer47.SuspendLayout();
            tabDelDataViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer25).BeginInit();
            splitContainer25.Panel1.SuspendLayout();
            splitContainer25.Panel2.SuspendLayout();
            splitContainer25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer26).BeginInit();
            splitContainer26.Panel1.SuspendLayout();
            splitContainer26.Panel2.SuspendLayout();
            splitContainer26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer28).BeginInit();
            splitContainer28.Panel1.SuspendLayout();
            splitContainer28.Panel2.SuspendLayout();
            splitContainer28.SuspendLayout();
            tabPrjStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer32).BeginInit();
            splitContainer32.Panel1.SuspendLayout();
            splitContainer32.Panel2.SuspendLayout();
            splitContainer32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer38).BeginInit();
            splitContainer38.Panel1.SuspendLayout();
            splitContainer38.Panel2.SuspendLayout();
            splitContainer38.SuspendLayout();
            tabTraining.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer42).BeginInit();
            splitContainer42.Panel1.SuspendLayout();
            splitContainer42.Panel2.SuspendLayout();
            splitContainer42.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer43).BeginInit();
            splitContainer43.Panel1.SuspendLayout();
            splitContainer43.Panel2.SuspendLayout();
            splitContainer43.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer44).BeginInit();
            splitContainer44.Panel1.SuspendLayout();
            splitContainer44.Panel2.SuspendLayout();
            splitContainer44.SuspendLayout();
            tabFolderPermissions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer40).BeginInit();
            splitContainer40.Panel2.SuspendLayout();
            splitContainer40.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer48).BeginInit();
            splitContainer48.Panel1.SuspendLayout();
            splitContainer48.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)splitContainer49).BeginInit();
            splitContainer49.Panel1.SuspendLayout();
            splitContainer49.SuspendLayout();
            SuspendLayout();
            // 
            // TC
            // 
            TC.Controls.Add(tabAdminLogin);
            TC.Controls.Add(tabMyBook);
            TC.Controls.Add(tabProject);
            TC.Controls.Add(tabUsers);
            TC.Controls.Add(tabPrjUsers);
            TC.Controls.Add(tabUserRoles);
            TC.Controls.Add(tabUpdatePrj);
            TC.Controls.Add(tabSelBU);
            TC.Controls.Add(tabServerBU);
            TC.Controls.Add(tabDataViewer);
            TC.Controls.Add(tabDataViewer1);
            TC.Controls.Add(tabDelDataViewer);
            TC.Controls.Add(tabPrjStatus);
            TC.Controls.Add(tabTraining);
            TC.Controls.Add(tabFolderPermissions);
            TC.Dock = DockStyle.Fill;
            TC.Location = new Point(0, 0);
            TC.Name = "TC";
            TC.SelectedIndex = 0;
            TC.Size = new Size(1191, 643);
            TC.TabIndex = 7;
            TC.SelectedIndexChanged += TC_SelectedIndexChanged;
            // 
            // tabAdminLogin
            // 
            tabAdminLogin.BorderStyle = BorderStyle.FixedSingle;
            tabAdminLogin.Controls.Add(splitContainer41);
            tabAdminLogin.Location = new Point(4, 22);
            tabAdminLogin.Name = "tabAdminLogin";
            tabAdminLogin.Padding = new Padding(3);
            tabAdminLogin.Size = new Size(1183, 617);
            tabAdminLogin.TabIndex = 7;
            tabAdminLogin.Text = "Admin Login";
            tabAdminLogin.UseVisualStyleBackColor = true;
            // 
            // splitContainer41
            // 
            splitContainer41.BorderStyle = BorderStyle.FixedSingle;
            splitContainer41.Dock = DockStyle.Fill;
            splitContainer41.FixedPanel = FixedPanel.Panel1;
            splitContainer41.IsSplitterFixed = true;
            splitContainer41.Location = new Point(3, 3);
            splitContainer41.Name = "splitContainer41";
            // 
            // splitContainer41.Panel1
            // 
            splitContainer41.Panel1.Controls.Add(splitContainer3);
            // 
            // splitContainer41.Panel2
            // 
            splitContainer41.Panel2.Controls.Add(splitContainer35);
            splitContainer41.Size = new Size(1175, 609);
            splitContainer41.SplitterDistance = 330;
            splitContainer41.TabIndex = 98;
            // 
            // splitContainer3
            // 
            splitContainer3.BorderStyle = BorderStyle.FixedSingle;
            splitContainer3.Dock = DockStyle.Fill;
            splitContainer3.FixedPanel = FixedPanel.Panel1;
            splitContainer3.IsSplitterFixed = true;
            splitContainer3.Location = new Point(0, 0);
            splitContainer3.Name = "splitContainer3";
            splitContainer3.Orientation = Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            splitContainer3.Panel1.Controls.Add(chkPwdRemember);
            splitContainer3.Panel1.Controls.Add(btnAdminLoginLogin);
            splitContainer3.Panel1.Controls.Add(rbtnAdminLAzure);
            splitContainer3.Panel1.Controls.Add(lblIPAddress);
            splitContainer3.Panel1.Controls.Add(lblServerDrive);
            splitContainer3.Panel1.Controls.Add(label16);
            splitContainer3.Panel1.Controls.Add(rbtnAdminLNonAzure);
            splitContainer3.Panel1.Controls.Add(label17);
            splitContainer3.Panel1.Controls.Add(CmbAdminLogInDrive);
            splitContainer3.Panel1.Controls.Add(txtAdminLoginAName);
            splitContainer3.Panel1.Controls.Add(txtLoginIP);
            splitContainer3.Panel1.Controls.Add(txtAdminLoginPWD);
            // 
            // splitContainer3.Panel2
            // 
            splitContainer3.Panel2.Controls.Add(splitContainer31);
            splitContainer3.Size = new Size(330, 609);
            splitContainer3.SplitterDistance = 331;
            splitContainer3.TabIndex = 87;
            // 
            // chkPwdRemember
            // 
            chkPwdRemember.AutoSize = true;
            chkPwdRemember.Location = new Point(16, 223);
            chkPwdRemember.Name = "chkPwdRemember";
            chkPwdRemember.Size = new Size(126, 17);
            chkPwdRemember.TabIndex = 106;
            chkPwdRemember.Text = "Remember Password";
            chkPwdRemember.UseVisualStyleBackColor = true;
            // 
            // btnAdminLoginLogin
            // 
            btnAdminLoginLogin.Location = new Point(13, 250);
            btnAdminLoginLogin.Name = "btnAdminLoginLogin";
            btnAdminLoginLogin.Size = new Size(292, 23);
            btnAdminLoginLogin.TabIndex = 86;
            btnAdminLoginLogin.Text = "Admin Login";
            btnAdminLoginLogin.UseVisualStyleBackColor = true;
            btnAdminLoginLogin.Click += btnAdminLoginLogin_Click;
            // 
            // rbtnAdminLAzure
            // 
            rbtnAdminLAzure.AutoSize = true;
            rbtnAdminLAzure.Location = new Point(17, 18);
            rbtnAdminLAzure.Name = "rbtnAdminLAzure";
            rbtnAdminLAzure.Size = new Size(52, 17);
            rbtnAdminLAzure.TabIndex = 96;
            rbtnAdminLAzure.Text = "Azure";
            rbtnAdminLAzure.UseVisualStyleBackColor = true;
            rbtnAdminLAzure.Visible = false;
            rbtnAdminLAzure.CheckedChanged += rbtnAdminLAzure_CheckedChanged;
            // 
            // lblIPAddress
            // 
            lblIPAddress.AutoSize = true;
            lblIPAddress.Location = new Point(16, 93);
            lblIPAddress.Name = "lblIPAddress";
            lblIPAddress.Size = new Size(149, 13);
            lblIPAddress.TabIndex = 85;
            lblIPAddress.Text = "IP Address ( Without Port No )";
            // 
            // lblServerDrive
            // 
            lblServerDrive.AutoSize = true;
            lblServerDrive.BackColor = Color.Transparent;
            lblServerDrive.Font = new Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            lblServerDrive.Location = new Point(16, 48);
            lblServerDrive.Name = "lblServerDrive";
            lblServerDrive.Size = new Size(72, 13);
            lblServerDrive.TabIndex = 95;
            lblServerDrive.Text = "Server Drive :";
            lblServerDrive.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            label16.AutoSize = true;
            label16.Location = new Point(16, 182);
            label16.Name = "label16";
            label16.Size = new Size(53, 13);
            label16.TabIndex = 83;
            label16.Text = "Password";
            // 
            // rbtnAdminLNonAzure
            // 
            rbtnAdminLNonAzure.AutoSize = true;
            rbtnAdminLNonAzure.Checked = true;
            rbtnAdminLNonAzure.Location = new Point(108, 18);
            rbtnAdminLNonAzure.Name = "rbtnAdminLNonAzure";
            rbtnAdminLNonAzure.Size = new Size(72, 17);
            rbtnAdminLNonAzure.TabIndex = 97;
            rbtnAdminLNonAzure.TabStop = true;
            rbtnAdminLNonAzure.Text = "NonAzure";
            rbtnAdminLNonAzure.UseVisualStyleBackColor = true;
            rbtnAdminLNonAzure.Visible = false;
            rbtnAdminLNonAzure.CheckedChanged += rbtnAdminLNonAzure_CheckedChanged;
            // 
            // label17
            // 
            label17.AutoSize = true;
            label17.Location = new Point(16, 135);
            label17.Name = "label17";
            label17.Size = new Size(67, 13);
            label17.TabIndex = 82;
            label17.Text = "Admin Name";
            // 
            // CmbAdminLogInDrive
            // 
            CmbAdminLogInDrive.DropDownStyle = ComboBoxStyle.DropDownList;
            CmbAdminLogInDrive.FormattingEnabled = true;
            CmbAdminLogInDrive.Location = new Point(13, 63);
            CmbAdminLogInDrive.Name = "CmbAdminLogInDrive";
            CmbAdminLogInDrive.Size = new Size(292, 21);
            CmbAdminLogInDrive.TabIndex = 94;
            CmbAdminLogInDrive.SelectedIndexChanged += CmbAdminLogInDrive_SelectedIndexChanged;
            // 
            // txtAdminLoginAName
            // 
            txtAdminLoginAName.Location = new Point(13, 150);
            txtAdminLoginAName.Name = "txtAdminLoginAName";
            txtAdminLoginAName.Size = new Size(292, 20);
            txtAdminLoginAName.TabIndex = 80;
            // 
            // txtLoginIP
            // 
            txtLoginIP.Location = new Point(13, 108);
            txtLoginIP.Name = "txtLoginIP";
            txtLoginIP.Size = new Size(292, 20);
            txtLoginIP.TabIndex = 84;
            // 
            // txtAdminLoginPWD
            // 
            txtAdminLoginPWD.Location = new Point(13, 197);
            txtAdminLoginPWD.Name = "txtAdminLoginPWD";
            txtAdminLoginPWD.PasswordChar = '*';
            txtAdminLoginPWD.Size = new Size(292, 20);
            txtAdminLoginPWD.TabIndex = 81;
            // 
            // splitContainer31
            // 
            splitContainer31.BorderStyle = BorderStyle.FixedSingle;
            splitContainer31.Dock = DockStyle.Fill;
            splitContainer31.FixedPanel = FixedPanel.Panel1;
            splitContainer31.IsSplitterFixed = true;
            splitContainer31.Location = new Point(0, 0);
            splitContainer31.Name = "splitContainer31";
            splitContainer31.Orientation = Orientation.Horizontal;
            // 
            // splitContainer31.Panel1
            // 
            splitContainer31.Panel1.Controls.Add(btnAdminLoginChkMyBook);
            splitContainer31.Panel1.Controls.Add(ChkAdminLoginSendEMail);
            splitContainer31.Panel1.Controls.Add(btnAdminLoginReCreateLogin);
            // 
            // splitContainer31.Panel2
            // 
            splitContainer31.Panel2.Controls.Add(btnAdminLoginGetRelDate);
            splitContainer31.Panel2.Controls.Add(btnAdminLoginSetRelDate);
            splitContainer31.Panel2.Controls.Add(txtAdminLoginRelDate);
            splitContainer31.Panel2.Controls.Add(lblAdminLoginRDate);
            splitContainer31.Size = new Size(330, 274);
            splitContainer31.SplitterDistance = 126;
            splitContainer31.TabIndex = 96;
            // 
            // btnAdminLoginChkMyBook
            // 
            btnAdminLoginChkMyBook.Location = new Point(13, 69);
            btnAdminLoginChkMyBook.Name = "btnAdminLoginChkMyBook";
            btnAdminLoginChkMyBook.Size = new Size(292, 23);
            btnAdminLoginChkMyBook.TabIndex = 99;
            btnAdminLoginChkMyBook.Text = "Check MyBook";
            btnAdminLoginChkMyBook.UseVisualStyleBackColor = true;
            btnAdminLoginChkMyBook.Click += btnAdminLoginChkMyBook_Click;
            // 
            // ChkAdminLoginSendEMail
            // 
            ChkAdminLoginSendEMail.AutoSize = true;
            ChkAdminLoginSendEMail.Location = new Point(19, 15);
            ChkAdminLoginSendEMail.Name = "ChkAdminLoginSendEMail";
            ChkAdminLoginSendEMail.Size = new Size(79, 17);
            ChkAdminLoginSendEMail.TabIndex = 105;
            ChkAdminLoginSendEMail.Text = "Send Email";
            ChkAdminLoginSendEMail.UseVisualStyleBackColor = true;
            // 
            // btnAdminLoginReCreateLogin
            // 
            btnAdminLoginReCreateLogin.Location = new Point(13, 40);
            btnAdminLoginReCreateLogin.Name = "btnAdminLoginReCreateLogin";
            btnAdminLoginReCreateLogin.Size = new Size(292, 23);
            btnAdminLoginReCreateLogin.TabIndex = 96;
            btnAdminLoginReCreateLogin.Text = "Recreate Logins";
            btnAdminLoginReCreateLogin.UseVisualStyleBackColor = true;
            btnAdminLoginReCreateLogin.Click += btnReCreateLogin_Click;
            // 
            // btnAdminLoginGetRelDate
            // 
            btnAdminLoginGetRelDate.Location = new Point(13, 53);
            btnAdminLoginGetRelDate.Name = "btnAdminLoginGetRelDate";
            btnAdminLoginGetRelDate.Size = new Size(292, 23);
            btnAdminLoginGetRelDate.TabIndex = 108;
            btnAdminLoginGetRelDate.Text = "Get Release Date";
            btnAdminLoginGetRelDate.UseVisualStyleBackColor = true;
            btnAdminLoginGetRelDate.Click += btnAdminLoginGetRelDate_Click;
            // 
            // btnAdminLoginSetRelDate
            // 
            btnAdminLoginSetRelDate.Location = new Point(13, 85);
            btnAdminLoginSetRelDate.Name = "btnAdminLoginSetRelDate";
            btnAdminLoginSetRelDate.Size = new Size(292, 23);
            btnAdminLoginSetRelDate.TabIndex = 107;
            btnAdminLoginSetRelDate.Text = "Set Release Date";
            btnAdminLoginSetRelDate.UseVisualStyleBackColor = true;
            btnAdminLoginSetRelDate.Click += btnAdminLoginSetRelDate_Click;
            // 
            // txtAdminLoginRelDate
            // 
            txtAdminLoginRelDate.Location = new Point(13, 27);
            txtAdminLoginRelDate.Name = "txtAdminLoginRelDate";
            txtAdminLoginRelDate.Size = new Size(292, 20);
            txtAdminLoginRelDate.TabIndex = 84;
            txtAdminLoginRelDate.DoubleClick += txtAdminLoginRelDate_DoubleClick;
            // 
            // lblAdminLoginRDate
            // 
            lblAdminLoginRDate.AutoSize = true;
            lblAdminLoginRDate.Location = new Point(22, 11);
            lblAdminLoginRDate.Name = "lblAdminLoginRDate";
            lblAdminLoginRDate.Size = new Size(72, 13);
            lblAdminLoginRDate.TabIndex = 85;
            lblAdminLoginRDate.Text = "Release Date";
            // 
            // splitContainer35
            // 
            splitContainer35.Dock = DockStyle.Fill;
            splitContainer35.FixedPanel = FixedPanel.Panel1;
            splitContainer35.IsSplitterFixed = true;
            splitContainer35.Location = new Point(0, 0);
            splitContainer35.Name = "splitContainer35";
            // 
            // splitContainer35.Panel1
            // 
            splitContainer35.Panel1.Controls.Add(xCalender);
            splitContainer35.Panel1.Controls.Add(TVAdminLogIn);
            splitContainer35.Panel1.Controls.Add(lblAdminLoginProject);
            // 
            // splitContainer35.Panel2
            // 
            splitContainer35.Panel2.Controls.Add(TVLogAdmin);
            splitContainer35.Panel2.Controls.Add(label5);
            splitContainer35.Size = new Size(839, 607);
            splitContainer35.SplitterDistance = 300;
            splitContainer35.TabIndex = 198;
            // 
            // xCalender
            // 
            xCalender.Font = new Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            xCalender.Location = new Point(9, 369);
            xCalender.Name = "xCalender";
            xCalender.TabIndex = 197;
            xCalender.Visible = false;
            xCalender.DateSelected += xCalender_DateSelected;
            // 
            // TVAdminLogIn
            // 
            TVAdminLogIn.Dock = DockStyle.Fill;
            TVAdminLogIn.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVAdminLogIn.HideSelection = false;
            TVAdminLogIn.Location = new Point(0, 30);
            TVAdminLogIn.Name = "TVAdminLogIn";
            TVAdminLogIn.Size = new Size(300, 577);
            TVAdminLogIn.TabIndex = 83;
            TVAdminLogIn.DrawNode += TV_DrawNode;
            TVAdminLogIn.AfterSelect += TVDBAdminLogIn_AfterSelect;
            // 
            // lblAdminLoginProject
            // 
            lblAdminLoginProject.BorderStyle = BorderStyle.FixedSingle;
            lblAdminLoginProject.Dock = DockStyle.Top;
            lblAdminLoginProject.Location = new Point(0, 0);
            lblAdminLoginProject.Name = "lblAdminLoginProject";
            lblAdminLoginProject.Padding = new Padding(5);
            lblAdminLoginProject.Size = new Size(300, 30);
            lblAdminLoginProject.TabIndex = 98;
            lblAdminLoginProject.Text = "Projects";
            // 
            // TVLogAdmin
            // 
            TVLogAdmin.Dock = DockStyle.Fill;
            TVLogAdmin.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVLogAdmin.HideSelection = false;
            TVLogAdmin.Location = new Point(0, 30);
            TVLogAdmin.Name = "TVLogAdmin";
            TVLogAdmin.Size = new Size(535, 577);
            TVLogAdmin.TabIndex = 84;
            TVLogAdmin.DrawNode += TV_DrawNode;
            // 
            // label5
            // 
            label5.BorderStyle = BorderStyle.FixedSingle;
            label5.Dock = DockStyle.Top;
            label5.Location = new Point(0, 0);
            label5.Name = "label5";
            label5.Padding = new Padding(5);
            label5.Size = new Size(535, 30);
            label5.TabIndex = 99;
            label5.Text = "Log";
            // 
            // tabMyBook
            // 
            tabMyBook.BorderStyle = BorderStyle.FixedSingle;
            tabMyBook.Controls.Add(splitContainer13);
            tabMyBook.Location = new Point(4, 22);
            tabMyBook.Name = "tabMyBook";
            tabMyBook.Padding = new Padding(3);
            tabMyBook.Size = new Size(1183, 617);
            tabMyBook.TabIndex = 11;
            tabMyBook.Text = "MyBook";
            tabMyBook.UseVisualStyleBackColor = true;
            // 
            // splitContainer13
            // 
            splitContainer13.BorderStyle = BorderStyle.FixedSingle;
            splitContainer13.Dock = DockStyle.Fill;
            splitContainer13.FixedPanel = FixedPanel.Panel1;
            splitContainer13.IsSplitterFixed = true;
            splitContainer13.Location = new Point(3, 3);
            splitContainer13.Name = "splitContainer13";
            // 
            // splitContainer13.Panel1
            // 
            splitContainer13.Panel1.Controls.Add(TVMBUsers);
            splitContainer13.Panel1.Controls.Add(lblMBUsers);
            // 
            // splitContainer13.Panel2
            // 
            splitContainer13.Panel2.Controls.Add(splitContainer14);
            splitContainer13.Size = new Size(1175, 609);
            splitContainer13.SplitterDistance = 330;
            splitContainer13.TabIndex = 0;
            // 
            // TVMBUsers
            // 
            TVMBUsers.CheckBoxes = true;
            TVMBUsers.Dock = DockStyle.Fill;
            TVMBUsers.DrawMode = TreeViewDrawMode.OwnerDrawText;
            TVMBUsers.HideSelection = false;
            TVMBUsers.Location = new Point(0, 30);
            TVMBUsers.Name = "TVMBUsers";
            TVMBUsers.Size = new Size(328, 577);
            TVMBUsers.TabIndex = 3;
            TVMBUsers.DrawNode += TV_DrawNode;
            // 
            // lblMBUsers
            // 
            lblMBUsers.BorderStyle = BorderStyle.FixedSingle;
            lblMBUsers.Dock = DockStyle.Top;
            lblMBUsers.Font = new Font("Microsoft Sans Serif", 8.25F);
            lblMBUsers.Location = new Point(0, 0);
            lblMBUsers.Name = "lblMBUsers";
            lblMBUsers.Padding = new Padding(5);
            lblMBUsers.Size = new Size(328, 30);
            lblMBUsers.TabIndex = 89;
            lblMBUsers.Text = "Users";
            // 
            // splitContainer14
            // 
            splitContainer14.BorderStyle = BorderStyle.FixedSingle;
            splitContainer14.Dock = DockStyle.Fill;
            splitContainer14.FixedPanel = FixedPanel.Panel1;
            splitContainer14.IsSplitterFixed = true;
            splitContainer14.Location = new Point(0, 0);
            splitContainer14.Name = "splitContainer14";
            // 
            // splitContainer14.Panel1
            // 
            splitContainer14.Panel1.Controls.Add(splitContainer16);
            // 
            // splitContainer14.Panel2
            // 
            splitContainer14.Panel2.Controls.Add(TVMBLog);
            splitContainer14.Size = new Size(841, 609);
            splitContainer14.SplitterDistance = 200;
            splitContainer14.TabIndex = 0;
            // 
            // splitContainer16
            // 
            splitContainer16.BorderStyle = BorderStyle.FixedSingle;
            splitContainer16.Dock = DockStyle.Fill;
            splitContainer16.FixedPanel = FixedPanel.Panel1;
            splitContainer16.IsSplitterFixed = true;
            splitContainer16.Location = new Point(0, 0);
            splitContainer16.Name = "splitContainer16";
            splitContainer16.Orientation = Orientation.Horizontal;
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }

    }
}
