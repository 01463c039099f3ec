namespace DaldaDex
{
    partial class frmAdmin1
    {
        private void InitializeComponent()
        {
            this.TC = new System.Windows.Forms.TabControl();
            this.tabAdminLogin = new System.Windows.Forms.TabPage();
            this.splitContainer41 = new System.Windows.Forms.SplitContainer();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.chkPwdRemember = new System.Windows.Forms.CheckBox();
            this.btnAdminLoginLogin = new System.Windows.Forms.Button();
            this.rbtnAdminLAzure = new System.Windows.Forms.RadioButton();
            this.lblIPAddress = new System.Windows.Forms.Label();
            this.lblServerDrive = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.rbtnAdminLNonAzure = new System.Windows.Forms.RadioButton();
            this.label17 = new System.Windows.Forms.Label();
            this.CmbAdminLogInDrive = new System.Windows.Forms.ComboBox();
            this.txtAdminLoginAName = new System.Windows.Forms.TextBox();
            this.txtLoginIP = new System.Windows.Forms.TextBox();
            this.txtAdminLoginPWD = new System.Windows.Forms.TextBox();
            this.splitContainer31 = new System.Windows.Forms.SplitContainer();
            this.btnAdminLoginChkMyBook = new System.Windows.Forms.Button();
            this.ChkAdminLoginSendEMail = new System.Windows.Forms.CheckBox();
            this.btnAdminLoginReCreateLogin = new System.Windows.Forms.Button();
            this.btnAdminLoginGetRelDate = new System.Windows.Forms.Button();
            this.btnAdminLoginSetRelDate = new System.Windows.Forms.Button();
            this.txtAdminLoginRelDate = new System.Windows.Forms.TextBox();
            this.lblAdminLoginRDate = new System.Windows.Forms.Label();
            this.splitContainer35 = new System.Windows.Forms.SplitContainer();
            this.xCalender = new System.Windows.Forms.MonthCalendar();
            this.TVAdminLogIn = new System.Windows.Forms.TreeView();
            this.lblAdminLoginProject = new System.Windows.Forms.Label();
            this.TVLogAdmin = new System.Windows.Forms.TreeView();
            this.label5 = new System.Windows.Forms.Label();
            this.tabMyBook = new System.Windows.Forms.TabPage();
            this.splitContainer13 = new System.Windows.Forms.SplitContainer();
            this.TVMBUsers = new System.Windows.Forms.TreeView();
            this.lblMBUsers = new System.Windows.Forms.Label();
            this.splitContainer14 = new System.Windows.Forms.SplitContainer();
            this.splitContainer16 = new System.Windows.Forms.SplitContainer();
            this.btnMBUnSelAll = new System.Windows.Forms.Button();
            this.btnMBSelAll = new System.Windows.Forms.Button();
            this.btnMBAssignAdmin = new System.Windows.Forms.Button();
            this.btnMBClear = new System.Windows.Forms.Button();
            this.btnMBClrDeletedData = new System.Windows.Forms.Button();
            this.TVMBLog = new System.Windows.Forms.TreeView();
            this.tabProject = new System.Windows.Forms.TabPage();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.TVProjects = new System.Windows.Forms.TreeView();
            this.lblPrjProjects = new System.Windows.Forms.Label();
            this.splitContainer34 = new System.Windows.Forms.SplitContainer();
            this.splitContainer30 = new System.Windows.Forms.SplitContainer();
            this.btnPrjAddDef = new System.Windows.Forms.Button();
            this.btnPrjDeleteVer = new System.Windows.Forms.Button();
            this.btnPrjAddVer = new System.Windows.Forms.Button();
            this.txtPrjGrp = new System.Windows.Forms.TextBox();
            this.lblPrjGroup = new System.Windows.Forms.Label();
            this.btnPrjWrite = new System.Windows.Forms.Button();
            this.btnMoveDown = new System.Windows.Forms.Button();
            this.btnMoveUp = new System.Windows.Forms.Button();
            this.btnPrjUpdate = new System.Windows.Forms.Button();
            this.txtPrjCode = new System.Windows.Forms.TextBox();
            this.btnPrjExit = new System.Windows.Forms.Button();
            this.txtPrjName = new System.Windows.Forms.TextBox();
            this.btnPrjAdd = new System.Windows.Forms.Button();
            this.lblPrjName = new System.Windows.Forms.Label();
            this.btnPrjDelete = new System.Windows.Forms.Button();
            this.lblPrjCode = new System.Windows.Forms.Label();
            this.txtPrjDesc = new System.Windows.Forms.TextBox();
            this.lblPrjDesc = new System.Windows.Forms.Label();
            this.TVPrjLog = new System.Windows.Forms.TreeView();
            this.tabUsers = new System.Windows.Forms.TabPage();
            this.splitContainer36 = new System.Windows.Forms.SplitContainer();
            this.txtUserName = new System.Windows.Forms.TextBox();
            this.lblUserName = new System.Windows.Forms.Label();
            this.txtUserMobileNo2 = new System.Windows.Forms.TextBox();
            this.lblUserMobileNo2 = new System.Windows.Forms.Label();
            this.txtUserEmail1 = new System.Windows.Forms.TextBox();
            this.lblUserEmail1 = new System.Windows.Forms.Label();
            this.txtUserMobileNo1 = new System.Windows.Forms.TextBox();
            this.lblUserMobileNo1 = new System.Windows.Forms.Label();
            this.txtUserEmail2 = new System.Windows.Forms.TextBox();
            this.lblUserEmail2 = new System.Windows.Forms.Label();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.TVUser = new System.Windows.Forms.TreeView();
            this.lblUser = new System.Windows.Forms.Label();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.btnUserUpDateName = new System.Windows.Forms.Button();
            this.btnUserWriteSelectedGrp = new System.Windows.Forms.Button();
            this.btnUserRead = new System.Windows.Forms.Button();
            this.btnUserReSendMail = new System.Windows.Forms.Button();
            this.btnUserResetMoAppRegKey = new System.Windows.Forms.Button();
            this.btnUserUpdateMBNo = new System.Windows.Forms.Button();
            this.ChkUserSendEMail = new System.Windows.Forms.CheckBox();
            this.btnUserResetPW = new System.Windows.Forms.Button();
            this.btnUserUpdateEMail = new System.Windows.Forms.Button();
            this.btnUserDelete = new System.Windows.Forms.Button();
            this.btnUserAdd = new System.Windows.Forms.Button();
            this.btnUserAddGrp = new System.Windows.Forms.Button();
            this.txtUserAutoPW = new System.Windows.Forms.TextBox();
            this.txtUserIMEI1 = new System.Windows.Forms.TextBox();
            this.lblUserAutoPW = new System.Windows.Forms.Label();
            this.lblUserIMEI1 = new System.Windows.Forms.Label();
            this.TVUserLog = new System.Windows.Forms.TreeView();
            this.tabPrjUsers = new System.Windows.Forms.TabPage();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.TVPrjUserProjects = new System.Windows.Forms.TreeView();
            this.lblPrjUserProjects = new System.Windows.Forms.Label();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.TVPrjUserUsers = new System.Windows.Forms.TreeView();
            this.lblPrjUserUsers = new System.Windows.Forms.Label();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.btnPrjUserUnSelAll = new System.Windows.Forms.Button();
            this.cmbPrjUserGrade = new System.Windows.Forms.ComboBox();
            this.btnPrjUserAdd = new System.Windows.Forms.Button();
            this.btnPrjUserDelete = new System.Windows.Forms.Button();
            this.TVPrjUsers = new System.Windows.Forms.TreeView();
            this.lblPrjUserProjectUsers = new System.Windows.Forms.Label();
            this.tabUserRoles = new System.Windows.Forms.TabPage();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.TVUserRolePrj = new System.Windows.Forms.TreeView();
            this.lblUserRolePrj = new System.Windows.Forms.Label();
            this.TVUserRoleRoles = new System.Windows.Forms.TreeView();
            this.lblUserRoleRoles = new System.Windows.Forms.Label();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.btnRoleAssign = new System.Windows.Forms.Button();
            this.btnRoleClear = new System.Windows.Forms.Button();
            this.TVUserRoleUserRoles = new System.Windows.Forms.TreeView();
            this.lblUserRoleUserRoles = new System.Windows.Forms.Label();
            this.tabUpdatePrj = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.TVUpdateMain = new System.Windows.Forms.TreeView();
            this.lblCDBProjects = new System.Windows.Forms.Label();
            this.splitContainer21 = new System.Windows.Forms.SplitContainer();
            this.btnUpdateForceLogout = new System.Windows.Forms.Button();
            this.btnUpdateUnSelAll = new System.Windows.Forms.Button();
            this.btnUpdateSelAll = new System.Windows.Forms.Button();
            this.btnUpdatePrj = new System.Windows.Forms.Button();
            this.TVCDBLog = new System.Windows.Forms.TreeView();
            this.tabSelBU = new System.Windows.Forms.TabPage();
            this.splitContainer17 = new System.Windows.Forms.SplitContainer();
            this.splitContainer18 = new System.Windows.Forms.SplitContainer();
            this.CmbSelBULocalDrive = new System.Windows.Forms.ComboBox();
            this.lblSelBULocalDrive = new System.Windows.Forms.Label();
            this.btnSelBUBackUp = new System.Windows.Forms.Button();
            this.splitContainer22 = new System.Windows.Forms.SplitContainer();
            this.TVSelBUPrj = new System.Windows.Forms.TreeView();
            this.lblSelUpProjects = new System.Windows.Forms.Label();
            this.splitContainer39 = new System.Windows.Forms.SplitContainer();
            this.TVSelBUSelBU = new System.Windows.Forms.TreeView();
            this.lblSelBUSelectiveBackup = new System.Windows.Forms.Label();
            this.TVSelBUTables = new System.Windows.Forms.TreeView();
            this.lblSelBUTables = new System.Windows.Forms.Label();
            this.splitContainer19 = new System.Windows.Forms.SplitContainer();
            this.btnSelBURestore = new System.Windows.Forms.Button();
            this.TVSelBUFilePrj = new System.Windows.Forms.TreeView();
            this.lblSelBUBackUpFiles = new System.Windows.Forms.Label();
            this.tabServerBU = new System.Windows.Forms.TabPage();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.TVSerBUPrj = new System.Windows.Forms.TreeView();
            this.lblSerBUProjects = new System.Windows.Forms.Label();
            this.splitContainer15 = new System.Windows.Forms.SplitContainer();
            this.splitContainer33 = new System.Windows.Forms.SplitContainer();
            this.btnserBUUsersLogins = new System.Windows.Forms.Button();
            this.btnSerBUUnSelAll = new System.Windows.Forms.Button();
            this.btnSerBUSelAll = new System.Windows.Forms.Button();
            this.txtSerBUTimeOut = new System.Windows.Forms.TextBox();
            this.lblSerBUTimeOut = new System.Windows.Forms.Label();
            this.cmbSerBUServerDrive = new System.Windows.Forms.ComboBox();
            this.btnSerBURestore = new System.Windows.Forms.Button();
            this.lblSerBUServerDrive = new System.Windows.Forms.Label();
            this.btnSerBUDelete = new System.Windows.Forms.Button();
            this.btnSerBUBackUp = new System.Windows.Forms.Button();
            this.TVSerBUFiles = new System.Windows.Forms.TreeView();
            this.label6 = new System.Windows.Forms.Label();
            this.tabDataViewer = new System.Windows.Forms.TabPage();
            this.splitContainer23 = new System.Windows.Forms.SplitContainer();
            this.btnDViewerView = new System.Windows.Forms.Button();
            this.btnDViewerClearGarbage = new System.Windows.Forms.Button();
            this.btnDViewerExit = new System.Windows.Forms.Button();
            this.splitContainer24 = new System.Windows.Forms.SplitContainer();
            this.splitContainer27 = new System.Windows.Forms.SplitContainer();
            this.TVDViewerProjects = new System.Windows.Forms.TreeView();
            this.lblDViewerProjects = new System.Windows.Forms.Label();
            this.TVDViewerTables = new System.Windows.Forms.TreeView();
            this.lblDViewerTables = new System.Windows.Forms.Label();
            this.SPSCDViewer = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabDataViewer1 = new System.Windows.Forms.TabPage();
            this.splitContainer45 = new System.Windows.Forms.SplitContainer();
            this.btnDataViewewr1ViewTableCount = new System.Windows.Forms.Button();
            this.btnDataViewer1View = new System.Windows.Forms.Button();
            this.splitContainer46 = new System.Windows.Forms.SplitContainer();
            this.splitContainer47 = new System.Windows.Forms.SplitContainer();
            this.TVDataViewer1Prj = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.TVDataViewer1Table = new System.Windows.Forms.TreeView();
            this.label4 = new System.Windows.Forms.Label();
            this.SpShDataViewer1 = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabDelDataViewer = new System.Windows.Forms.TabPage();
            this.splitContainer25 = new System.Windows.Forms.SplitContainer();
            this.btnDelDataViewerRecover = new System.Windows.Forms.Button();
            this.btnDelDataViewerDelSelTable = new System.Windows.Forms.Button();
            this.btnDelDataViewerDelAll = new System.Windows.Forms.Button();
            this.txtDelDataViewerDate = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.btnDelDataViewerView = new System.Windows.Forms.Button();
            this.splitContainer26 = new System.Windows.Forms.SplitContainer();
            this.splitContainer28 = new System.Windows.Forms.SplitContainer();
            this.TVDelDataViewerProjects = new System.Windows.Forms.TreeView();
            this.lblDelDataViewerProjects = new System.Windows.Forms.Label();
            this.CalDelDataViewer = new System.Windows.Forms.MonthCalendar();
            this.TVDelDataViewerTables = new System.Windows.Forms.TreeView();
            this.lblDelDataViewerTables = new System.Windows.Forms.Label();
            this.SPSCDelDataViewer = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabPrjStatus = new System.Windows.Forms.TabPage();
            this.splitContainer32 = new System.Windows.Forms.SplitContainer();
            this.btnPrjStatusSaveFile = new System.Windows.Forms.Button();
            this.btnPrjStatusStop = new System.Windows.Forms.Button();
            this.btnPrjStatusSendMail = new System.Windows.Forms.Button();
            this.btnPrjStatusShow = new System.Windows.Forms.Button();
            this.splitContainer38 = new System.Windows.Forms.SplitContainer();
            this.SPSCPrjStatus = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.TVPrjStatusUserSS = new System.Windows.Forms.TreeView();
            this.lblPrjStatusUserSS = new System.Windows.Forms.Label();
            this.tabTraining = new System.Windows.Forms.TabPage();
            this.splitContainer42 = new System.Windows.Forms.SplitContainer();
            this.btnTrainingSelectFolder = new System.Windows.Forms.Button();
            this.chkTrainingLoadDemoData = new System.Windows.Forms.CheckBox();
            this.btnTrainingDelAll = new System.Windows.Forms.Button();
            this.txtCount = new System.Windows.Forms.TextBox();
            this.btnTrainingCreatePrj = new System.Windows.Forms.Button();
            this.splitContainer43 = new System.Windows.Forms.SplitContainer();
            this.splitContainer44 = new System.Windows.Forms.SplitContainer();
            this.TVTraining = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.TVTrainingFiles = new System.Windows.Forms.TreeView();
            this.label2 = new System.Windows.Forms.Label();
            this.SpShData = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.SpShTraining = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabFolderPermissions = new System.Windows.Forms.TabPage();
            this.splitContainer40 = new System.Windows.Forms.SplitContainer();
            this.splitContainer48 = new System.Windows.Forms.SplitContainer();
            this.splitContainer49 = new System.Windows.Forms.SplitContainer();
            this.TVFolderPermissionUsers = new System.Windows.Forms.TreeView();
            this.label7 = new System.Windows.Forms.Label();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.FBD = new System.Windows.Forms.FolderBrowserDialog();
            this.TC.SuspendLayout();
            this.tabAdminLogin.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer41)).BeginInit();
            this.splitContainer41.Panel1.SuspendLayout();
            this.splitContainer41.Panel2.SuspendLayout();
            this.splitContainer41.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer31)).BeginInit();
            this.splitContainer31.Panel1.SuspendLayout();
            this.splitContainer31.Panel2.SuspendLayout();
            this.splitContainer31.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer35)).BeginInit();
            this.splitContainer35.Panel1.SuspendLayout();
            this.splitContainer35.Panel2.SuspendLayout();
            this.splitContainer35.SuspendLayout();
            this.tabMyBook.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).BeginInit();
            this.splitContainer13.Panel1.SuspendLayout();
            this.splitContainer13.Panel2.SuspendLayout();
            this.splitContainer13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer14)).BeginInit();
            this.splitContainer14.Panel1.SuspendLayout();
            this.splitContainer14.Panel2.SuspendLayout();
            this.splitContainer14.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer16)).BeginInit();
            this.splitContainer16.Panel1.SuspendLayout();
            this.splitContainer16.Panel2.SuspendLayout();
            this.splitContainer16.SuspendLayout();
            this.tabProject.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).BeginInit();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer34)).BeginInit();
            this.splitContainer34.Panel1.SuspendLayout();
            this.splitContainer34.Panel2.SuspendLayout();
            this.splitContainer34.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer30)).BeginInit();
            this.splitContainer30.Panel1.SuspendLayout();
            this.splitContainer30.Panel2.SuspendLayout();
            this.splitContainer30.SuspendLayout();
            this.tabUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer36)).BeginInit();
            this.splitContainer36.Panel1.SuspendLayout();
            this.splitContainer36.Panel2.SuspendLayout();
            this.splitContainer36.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).BeginInit();
            this.splitContainer12.Panel1.SuspendLayout();
            this.splitContainer12.Panel2.SuspendLayout();
            this.splitContainer12.SuspendLayout();
            this.tabPrjUsers.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            this.tabUserRoles.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            this.tabUpdatePrj.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer21)).BeginInit();
            this.splitContainer21.Panel1.SuspendLayout();
            this.splitContainer21.Panel2.SuspendLayout();
            this.splitContainer21.SuspendLayout();
            this.tabSelBU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer17)).BeginInit();
            this.splitContainer17.Panel1.SuspendLayout();
            this.splitContainer17.Panel2.SuspendLayout();
            this.splitContainer17.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer18)).BeginInit();
            this.splitContainer18.Panel1.SuspendLayout();
            this.splitContainer18.Panel2.SuspendLayout();
            this.splitContainer18.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer22)).BeginInit();
            this.splitContainer22.Panel1.SuspendLayout();
            this.splitContainer22.Panel2.SuspendLayout();
            this.splitContainer22.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer39)).BeginInit();
            this.splitContainer39.Panel1.SuspendLayout();
            this.splitContainer39.Panel2.SuspendLayout();
            this.splitContainer39.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer19)).BeginInit();
            this.splitContainer19.Panel1.SuspendLayout();
            this.splitContainer19.Panel2.SuspendLayout();
            this.splitContainer19.SuspendLayout();
            this.tabServerBU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).BeginInit();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer15)).BeginInit();
            this.splitContainer15.Panel1.SuspendLayout();
            this.splitContainer15.Panel2.SuspendLayout();
            this.splitContainer15.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer33)).BeginInit();
            this.splitContainer33.Panel1.SuspendLayout();
            this.splitContainer33.SuspendLayout();
            this.tabDataViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer23)).BeginInit();
            this.splitContainer23.Panel1.SuspendLayout();
            this.splitContainer23.Panel2.SuspendLayout();
            this.splitContainer23.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer24)).BeginInit();
            this.splitContainer24.Panel1.SuspendLayout();
            this.splitContainer24.Panel2.SuspendLayout();
            this.splitContainer24.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer27)).BeginInit();
            this.splitContainer27.Panel1.SuspendLayout();
            this.splitContainer27.Panel2.SuspendLayout();
            this.splitContainer27.SuspendLayout();
            this.tabDataViewer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer45)).BeginInit();
            this.splitContainer45.Panel1.SuspendLayout();
            this.splitContainer45.Panel2.SuspendLayout();
            this.splitContainer45.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer46)).BeginInit();
            this.splitContainer46.Panel1.SuspendLayout();
            this.splitContainer46.Panel2.SuspendLayout();
            this.splitContainer46.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer47)).BeginInit();
            this.splitContainer47.Panel1.SuspendLayout();
            this.splitContainer47.Panel2.SuspendLayout();
            this.splitContainer47.SuspendLayout();
            this.tabDelDataViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer25)).BeginInit();
            this.splitContainer25.Panel1.SuspendLayout();
            this.splitContainer25.Panel2.SuspendLayout();
            this.splitContainer25.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer26)).BeginInit();
            this.splitContainer26.Panel1.SuspendLayout();
            this.splitContainer26.Panel2.SuspendLayout();
            this.splitContainer26.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer28)).BeginInit();
            this.splitContainer28.Panel1.SuspendLayout();
            this.splitContainer28.Panel2.SuspendLayout();
            this.splitContainer28.SuspendLayout();
            this.tabPrjStatus.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer32)).BeginInit();
            this.splitContainer32.Panel1.SuspendLayout();
            this.splitContainer32.Panel2.SuspendLayout();
            this.splitContainer32.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer38)).BeginInit();
            this.splitContainer38.Panel1.SuspendLayout();
            this.splitContainer38.Panel2.SuspendLayout();
            this.splitContainer38.SuspendLayout();
            this.tabTraining.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer42)).BeginInit();
            this.splitContainer42.Panel1.SuspendLayout();
            this.splitContainer42.Panel2.SuspendLayout();
            this.splitContainer42.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer43)).BeginInit();
            this.splitContainer43.Panel1.SuspendLayout();
            this.splitContainer43.Panel2.SuspendLayout();
            this.splitContainer43.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer44)).BeginInit();
            this.splitContainer44.Panel1.SuspendLayout();
            this.splitContainer44.Panel2.SuspendLayout();
            this.splitContainer44.SuspendLayout();
            this.tabFolderPermissions.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer40)).BeginInit();
            this.splitContainer40.Panel2.SuspendLayout();
            this.splitContainer40.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer48)).BeginInit();
            this.splitContainer48.Panel1.SuspendLayout();
            this.splitContainer48.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer49)).BeginInit();
            this.splitContainer49.Panel1.SuspendLayout();
            this.splitContainer49.SuspendLayout();
            this.SuspendLayout();
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabAdminLogin);
            this.TC.Controls.Add(this.tabMyBook);
            this.TC.Controls.Add(this.tabProject);
            this.TC.Controls.Add(this.tabUsers);
            this.TC.Controls.Add(this.tabPrjUsers);
            this.TC.Controls.Add(this.tabUserRoles);
            this.TC.Controls.Add(this.tabUpdatePrj);
            this.TC.Controls.Add(this.tabSelBU);
            this.TC.Controls.Add(this.tabServerBU);
            this.TC.Controls.Add(this.tabDataViewer);
            this.TC.Controls.Add(this.tabDataViewer1);
            this.TC.Controls.Add(this.tabDelDataViewer);
            this.TC.Controls.Add(this.tabPrjStatus);
            this.TC.Controls.Add(this.tabTraining);
            this.TC.Controls.Add(this.tabFolderPermissions);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1370, 742);
            this.TC.TabIndex = 7;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabAdminLogin
            // 
            this.tabAdminLogin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabAdminLogin.Controls.Add(this.splitContainer41);
            this.tabAdminLogin.Location = new System.Drawing.Point(4, 24);
            this.tabAdminLogin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabAdminLogin.Name = "tabAdminLogin";
            this.tabAdminLogin.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabAdminLogin.Size = new System.Drawing.Size(1362, 714);
            this.tabAdminLogin.TabIndex = 7;
            this.tabAdminLogin.Text = "Admin Login";
            this.tabAdminLogin.UseVisualStyleBackColor = true;
            // 
            // splitContainer41
            // 
            this.splitContainer41.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer41.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer41.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer41.IsSplitterFixed = true;
            this.splitContainer41.Location = new System.Drawing.Point(4, 3);
            this.splitContainer41.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer41.Name = "splitContainer41";
            // 
            // splitContainer41.Panel1
            // 
            this.splitContainer41.Panel1.Controls.Add(this.splitContainer3);
            // 
            // splitContainer41.Panel2
            // 
            this.splitContainer41.Panel2.Controls.Add(this.splitContainer35);
            this.splitContainer41.Size = new System.Drawing.Size(1352, 706);
            this.splitContainer41.SplitterDistance = 385;
            this.splitContainer41.SplitterWidth = 5;
            this.splitContainer41.TabIndex = 98;
            // 
            // splitContainer3
            // 
            this.splitContainer3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer3.IsSplitterFixed = true;
            this.splitContainer3.Location = new System.Drawing.Point(0, 0);
            this.splitContainer3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer3.Name = "splitContainer3";
            this.splitContainer3.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer3.Panel1
            // 
            this.splitContainer3.Panel1.Controls.Add(this.chkPwdRemember);
            this.splitContainer3.Panel1.Controls.Add(this.btnAdminLoginLogin);
            this.splitContainer3.Panel1.Controls.Add(this.rbtnAdminLAzure);
            this.splitContainer3.Panel1.Controls.Add(this.lblIPAddress);
            this.splitContainer3.Panel1.Controls.Add(this.lblServerDrive);
            this.splitContainer3.Panel1.Controls.Add(this.label16);
            this.splitContainer3.Panel1.Controls.Add(this.rbtnAdminLNonAzure);
            this.splitContainer3.Panel1.Controls.Add(this.label17);
            this.splitContainer3.Panel1.Controls.Add(this.CmbAdminLogInDrive);
            this.splitContainer3.Panel1.Controls.Add(this.txtAdminLoginAName);
            this.splitContainer3.Panel1.Controls.Add(this.txtLoginIP);
            this.splitContainer3.Panel1.Controls.Add(this.txtAdminLoginPWD);
            // 
            // splitContainer3.Panel2
            // 
            this.splitContainer3.Panel2.Controls.Add(this.splitContainer31);
            this.splitContainer3.Size = new System.Drawing.Size(385, 706);
            this.splitContainer3.SplitterDistance = 382;
            this.splitContainer3.SplitterWidth = 5;
            this.splitContainer3.TabIndex = 87;
            // 
            // chkPwdRemember
            // 
            this.chkPwdRemember.AutoSize = true;
            this.chkPwdRemember.Location = new System.Drawing.Point(19, 257);
            this.chkPwdRemember.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.chkPwdRemember.Name = "chkPwdRemember";
            this.chkPwdRemember.Size = new System.Drawing.Size(137, 19);
            this.chkPwdRemember.TabIndex = 106;
            this.chkPwdRemember.Text = "Remember Password";
            this.chkPwdRemember.UseVisualStyleBackColor = true;
            // 
            // btnAdminLoginLogin
            // 
            this.btnAdminLoginLogin.Location = new System.Drawing.Point(15, 288);
            this.btnAdminLoginLogin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAdminLoginLogin.Name = "btnAdminLoginLogin";
            this.btnAdminLoginLogin.Size = new System.Drawing.Size(341, 27);
            this.btnAdminLoginLogin.TabIndex = 86;
            this.btnAdminLoginLogin.Text = "Admin Login";
            this.btnAdminLoginLogin.UseVisualStyleBackColor = true;
            this.btnAdminLoginLogin.Click += new System.EventHandler(this.btnAdminLoginLogin_Click);
            // 
            // rbtnAdminLAzure
            // 
            this.rbtnAdminLAzure.AutoSize = true;
            this.rbtnAdminLAzure.Location = new System.Drawing.Point(20, 21);
            this.rbtnAdminLAzure.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnAdminLAzure.Name = "rbtnAdminLAzure";
            this.rbtnAdminLAzure.Size = new System.Drawing.Size(55, 19);
            this.rbtnAdminLAzure.TabIndex = 96;
            this.rbtnAdminLAzure.Text = "Azure";
            this.rbtnAdminLAzure.UseVisualStyleBackColor = true;
            this.rbtnAdminLAzure.Visible = false;
            this.rbtnAdminLAzure.CheckedChanged += new System.EventHandler(this.rbtnAdminLAzure_CheckedChanged);
            // 
            // lblIPAddress
            // 
            this.lblIPAddress.AutoSize = true;
            this.lblIPAddress.Location = new System.Drawing.Point(19, 107);
            this.lblIPAddress.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblIPAddress.Name = "lblIPAddress";
            this.lblIPAddress.Size = new System.Drawing.Size(166, 15);
            this.lblIPAddress.TabIndex = 85;
            this.lblIPAddress.Text = "IP Address ( Without Port No )";
            // 
            // lblServerDrive
            // 
            this.lblServerDrive.AutoSize = true;
            this.lblServerDrive.BackColor = System.Drawing.Color.Transparent;
            this.lblServerDrive.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblServerDrive.Location = new System.Drawing.Point(19, 55);
            this.lblServerDrive.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblServerDrive.Name = "lblServerDrive";
            this.lblServerDrive.Size = new System.Drawing.Size(72, 13);
            this.lblServerDrive.TabIndex = 95;
            this.lblServerDrive.Text = "Server Drive :";
            this.lblServerDrive.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(19, 210);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(57, 15);
            this.label16.TabIndex = 83;
            this.label16.Text = "Password";
            // 
            // rbtnAdminLNonAzure
            // 
            this.rbtnAdminLNonAzure.AutoSize = true;
            this.rbtnAdminLNonAzure.Checked = true;
            this.rbtnAdminLNonAzure.Location = new System.Drawing.Point(126, 21);
            this.rbtnAdminLNonAzure.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.rbtnAdminLNonAzure.Name = "rbtnAdminLNonAzure";
            this.rbtnAdminLNonAzure.Size = new System.Drawing.Size(78, 19);
            this.rbtnAdminLNonAzure.TabIndex = 97;
            this.rbtnAdminLNonAzure.TabStop = true;
            this.rbtnAdminLNonAzure.Text = "NonAzure";
            this.rbtnAdminLNonAzure.UseVisualStyleBackColor = true;
            this.rbtnAdminLNonAzure.Visible = false;
            this.rbtnAdminLNonAzure.CheckedChanged += new System.EventHandler(this.rbtnAdminLNonAzure_CheckedChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Location = new System.Drawing.Point(19, 156);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(78, 15);
            this.label17.TabIndex = 82;
            this.label17.Text = "Admin Name";
            // 
            // CmbAdminLogInDrive
            // 
            this.CmbAdminLogInDrive.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.CmbAdminLogInDrive.FormattingEnabled = true;
            this.CmbAdminLogInDrive.Location = new System.Drawing.Point(15, 73);
            this.CmbAdminLogInDrive.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.CmbAdminLogInDrive.Name = "CmbAdminLogInDrive";
            this.CmbAdminLogInDrive.Size = new System.Drawing.Size(340, 23);
            this.CmbAdminLogInDrive.TabIndex = 94;
            this.CmbAdminLogInDrive.SelectedIndexChanged += new System.EventHandler(this.CmbAdminLogInDrive_SelectedIndexChanged);
            // 
            // txtAdminLoginAName
            // 
            this.txtAdminLoginAName.Location = new System.Drawing.Point(15, 173);
            this.txtAdminLoginAName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAdminLoginAName.Name = "txtAdminLoginAName";
            this.txtAdminLoginAName.Size = new System.Drawing.Size(340, 23);
            this.txtAdminLoginAName.TabIndex = 80;
            // 
            // txtLoginIP
            // 
            this.txtLoginIP.Location = new System.Drawing.Point(15, 125);
            this.txtLoginIP.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtLoginIP.Name = "txtLoginIP";
            this.txtLoginIP.Size = new System.Drawing.Size(340, 23);
            this.txtLoginIP.TabIndex = 84;
            // 
            // txtAdminLoginPWD
            // 
            this.txtAdminLoginPWD.Location = new System.Drawing.Point(15, 227);
            this.txtAdminLoginPWD.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAdminLoginPWD.Name = "txtAdminLoginPWD";
            this.txtAdminLoginPWD.PasswordChar = '*';
            this.txtAdminLoginPWD.Size = new System.Drawing.Size(340, 23);
            this.txtAdminLoginPWD.TabIndex = 81;
            // 
            // splitContainer31
            // 
            this.splitContainer31.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer31.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer31.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer31.IsSplitterFixed = true;
            this.splitContainer31.Location = new System.Drawing.Point(0, 0);
            this.splitContainer31.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer31.Name = "splitContainer31";
            this.splitContainer31.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer31.Panel1
            // 
            this.splitContainer31.Panel1.Controls.Add(this.btnAdminLoginChkMyBook);
            this.splitContainer31.Panel1.Controls.Add(this.ChkAdminLoginSendEMail);
            this.splitContainer31.Panel1.Controls.Add(this.btnAdminLoginReCreateLogin);
            // 
            // splitContainer31.Panel2
            // 
            this.splitContainer31.Panel2.Controls.Add(this.btnAdminLoginGetRelDate);
            this.splitContainer31.Panel2.Controls.Add(this.btnAdminLoginSetRelDate);
            this.splitContainer31.Panel2.Controls.Add(this.txtAdminLoginRelDate);
            this.splitContainer31.Panel2.Controls.Add(this.lblAdminLoginRDate);
            this.splitContainer31.Size = new System.Drawing.Size(385, 319);
            this.splitContainer31.SplitterDistance = 145;
            this.splitContainer31.SplitterWidth = 5;
            this.splitContainer31.TabIndex = 96;
            // 
            // btnAdminLoginChkMyBook
            // 
            this.btnAdminLoginChkMyBook.Location = new System.Drawing.Point(15, 80);
            this.btnAdminLoginChkMyBook.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAdminLoginChkMyBook.Name = "btnAdminLoginChkMyBook";
            this.btnAdminLoginChkMyBook.Size = new System.Drawing.Size(341, 27);
            this.btnAdminLoginChkMyBook.TabIndex = 99;
            this.btnAdminLoginChkMyBook.Text = "Check MyBook";
            this.btnAdminLoginChkMyBook.UseVisualStyleBackColor = true;
            this.btnAdminLoginChkMyBook.Click += new System.EventHandler(this.btnAdminLoginChkMyBook_Click);
            // 
            // ChkAdminLoginSendEMail
            // 
            this.ChkAdminLoginSendEMail.AutoSize = true;
            this.ChkAdminLoginSendEMail.Location = new System.Drawing.Point(22, 17);
            this.ChkAdminLoginSendEMail.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkAdminLoginSendEMail.Name = "ChkAdminLoginSendEMail";
            this.ChkAdminLoginSendEMail.Size = new System.Drawing.Size(84, 19);
            this.ChkAdminLoginSendEMail.TabIndex = 105;
            this.ChkAdminLoginSendEMail.Text = "Send Email";
            this.ChkAdminLoginSendEMail.UseVisualStyleBackColor = true;
            // 
            // btnAdminLoginReCreateLogin
            // 
            this.btnAdminLoginReCreateLogin.Location = new System.Drawing.Point(15, 46);
            this.btnAdminLoginReCreateLogin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAdminLoginReCreateLogin.Name = "btnAdminLoginReCreateLogin";
            this.btnAdminLoginReCreateLogin.Size = new System.Drawing.Size(341, 27);
            this.btnAdminLoginReCreateLogin.TabIndex = 96;
            this.btnAdminLoginReCreateLogin.Text = "Recreate Logins";
            this.btnAdminLoginReCreateLogin.UseVisualStyleBackColor = true;
            this.btnAdminLoginReCreateLogin.Click += new System.EventHandler(this.btnReCreateLogin_Click);
            // 
            // btnAdminLoginGetRelDate
            // 
            this.btnAdminLoginGetRelDate.Location = new System.Drawing.Point(15, 61);
            this.btnAdminLoginGetRelDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAdminLoginGetRelDate.Name = "btnAdminLoginGetRelDate";
            this.btnAdminLoginGetRelDate.Size = new System.Drawing.Size(341, 27);
            this.btnAdminLoginGetRelDate.TabIndex = 108;
            this.btnAdminLoginGetRelDate.Text = "Get Release Date";
            this.btnAdminLoginGetRelDate.UseVisualStyleBackColor = true;
            this.btnAdminLoginGetRelDate.Click += new System.EventHandler(this.btnAdminLoginGetRelDate_Click);
            // 
            // btnAdminLoginSetRelDate
            // 
            this.btnAdminLoginSetRelDate.Location = new System.Drawing.Point(15, 98);
            this.btnAdminLoginSetRelDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnAdminLoginSetRelDate.Name = "btnAdminLoginSetRelDate";
            this.btnAdminLoginSetRelDate.Size = new System.Drawing.Size(341, 27);
            this.btnAdminLoginSetRelDate.TabIndex = 107;
            this.btnAdminLoginSetRelDate.Text = "Set Release Date";
            this.btnAdminLoginSetRelDate.UseVisualStyleBackColor = true;
            this.btnAdminLoginSetRelDate.Click += new System.EventHandler(this.btnAdminLoginSetRelDate_Click);
            // 
            // txtAdminLoginRelDate
            // 
            this.txtAdminLoginRelDate.Location = new System.Drawing.Point(15, 31);
            this.txtAdminLoginRelDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtAdminLoginRelDate.Name = "txtAdminLoginRelDate";
            this.txtAdminLoginRelDate.Size = new System.Drawing.Size(340, 23);
            this.txtAdminLoginRelDate.TabIndex = 84;
            this.txtAdminLoginRelDate.DoubleClick += new System.EventHandler(this.txtAdminLoginRelDate_DoubleClick);
            // 
            // lblAdminLoginRDate
            // 
            this.lblAdminLoginRDate.AutoSize = true;
            this.lblAdminLoginRDate.Location = new System.Drawing.Point(26, 13);
            this.lblAdminLoginRDate.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAdminLoginRDate.Name = "lblAdminLoginRDate";
            this.lblAdminLoginRDate.Size = new System.Drawing.Size(73, 15);
            this.lblAdminLoginRDate.TabIndex = 85;
            this.lblAdminLoginRDate.Text = "Release Date";
            // 
            // splitContainer35
            // 
            this.splitContainer35.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer35.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer35.IsSplitterFixed = true;
            this.splitContainer35.Location = new System.Drawing.Point(0, 0);
            this.splitContainer35.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer35.Name = "splitContainer35";
            // 
            // splitContainer35.Panel1
            // 
            this.splitContainer35.Panel1.Controls.Add(this.xCalender);
            this.splitContainer35.Panel1.Controls.Add(this.TVAdminLogIn);
            this.splitContainer35.Panel1.Controls.Add(this.lblAdminLoginProject);
            // 
            // splitContainer35.Panel2
            // 
            this.splitContainer35.Panel2.Controls.Add(this.TVLogAdmin);
            this.splitContainer35.Panel2.Controls.Add(this.label5);
            this.splitContainer35.Size = new System.Drawing.Size(960, 704);
            this.splitContainer35.SplitterDistance = 350;
            this.splitContainer35.SplitterWidth = 5;
            this.splitContainer35.TabIndex = 198;
            // 
            // xCalender
            // 
            this.xCalender.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.xCalender.Location = new System.Drawing.Point(10, 426);
            this.xCalender.Margin = new System.Windows.Forms.Padding(10, 10, 10, 10);
            this.xCalender.Name = "xCalender";
            this.xCalender.TabIndex = 197;
            this.xCalender.Visible = false;
            this.xCalender.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.xCalender_DateSelected);
            // 
            // TVAdminLogIn
            // 
            this.TVAdminLogIn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVAdminLogIn.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVAdminLogIn.HideSelection = false;
            this.TVAdminLogIn.Location = new System.Drawing.Point(0, 34);
            this.TVAdminLogIn.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVAdminLogIn.Name = "TVAdminLogIn";
            this.TVAdminLogIn.Size = new System.Drawing.Size(350, 670);
            this.TVAdminLogIn.TabIndex = 83;
            this.TVAdminLogIn.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVAdminLogIn.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVDBAdminLogIn_AfterSelect);
            // 
            // lblAdminLoginProject
            // 
            this.lblAdminLoginProject.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblAdminLoginProject.Dock = System.Windows.Forms.DockStyle.Top;
            this.lblAdminLoginProject.Location = new System.Drawing.Point(0, 0);
            this.lblAdminLoginProject.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblAdminLoginProject.Name = "lblAdminLoginProject";
            this.lblAdminLoginProject.Padding = new System.Windows.Forms.Padding(6);
            this.lblAdminLoginProject.Size = new System.Drawing.Size(350, 34);
            this.lblAdminLoginProject.TabIndex = 98;
            this.lblAdminLoginProject.Text = "Projects";
            // 
            // TVLogAdmin
            // 
            this.TVLogAdmin.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVLogAdmin.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVLogAdmin.HideSelection = false;
            this.TVLogAdmin.Location = new System.Drawing.Point(0, 34);
            this.TVLogAdmin.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVLogAdmin.Name = "TVLogAdmin";
            this.TVLogAdmin.Size = new System.Drawing.Size(605, 670);
            this.TVLogAdmin.TabIndex = 84;
            this.TVLogAdmin.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(6);
            this.label5.Size = new System.Drawing.Size(605, 34);
            this.label5.TabIndex = 99;
            this.label5.Text = "Log";
            // 
            // tabMyBook
            // 
            this.tabMyBook.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabMyBook.Controls.Add(this.splitContainer13);
            this.tabMyBook.Location = new System.Drawing.Point(4, 24);
            this.tabMyBook.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabMyBook.Name = "tabMyBook";
            this.tabMyBook.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            InitializeComponentPart2();
            InitializeComponentPart3();
            InitializeComponentPart4();
            InitializeComponentPart5();
        }
    }
}
