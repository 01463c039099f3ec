/*
 * Builds an administration window that opens only after a hardware-key check and starts with just
 * the login tab visible. Logging in stores the server address and credentials on the shared
 * connection settings, runs the master-database check and then adds the remaining admin tabs once.
 * From then on, each tab switch reloads that tab's data from the master or MyBook database into
 * its tree views and reselects the current project, using the shared project key and user key held
 * on the form. The viewer tabs also point the shared worksheet field at their own spreadsheet
 * control.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.InteropServices;
using CQBClasses;
using System.Windows.Forms;
//--------- these are for DevX --------
using DevExpress.Spreadsheet;
using DevExpress.Utils.Menu;
using DevExpress.Utils;
using Microsoft.Data.SqlClient;


namespace DaldaDex
{
    public partial class frmAdmin1 : Form
    {
        #region "  Constructors  "
        /// <summary>
        /// The designer builds the controls first; the scaling mode is set afterwards so it
        /// replaces whatever mode the designer code assigned.
        /// </summary>
        public frmAdmin1()
        {
            InitializeComponent();
            this.AutoScaleMode = AutoScaleMode.Dpi;
        }
        #endregion
        #region " Declaration "
        /// <summary>
        /// Native entry point in an external library loaded from a fixed absolute path. If that
        /// library cannot be found or loaded, the call throws, and GetLockNo catches that and
        /// reports failure.
        /// </summary>
        [DllImport("D:\\CQ_PTM_2025\\sentrydll5.dll", EntryPoint = "win_get_extn_nt95")]
        private static extern int win_get_extn_nt95(ushort[] rBuff);

        /// <summary>
        /// Holds the active worksheet of whichever viewer tab was opened last; the tab-switch
        /// handler reassigns it for the data viewer, data viewer 1 and deleted-data viewer tabs.
        /// </summary>
        private DevExpress.Spreadsheet.Worksheet mWS = null;
        /// <summary>
        /// Guards the one-time re-adding of the admin tabs after login; without it, each further
        /// login would append the same tab pages again.
        /// </summary>
        private bool mTabsAdded = false;
        private bool mIsPrjUserDirty = false;
        private string mTBName = "";
        private List<string> mLstHideColumns = new List<string>();
        /// <summary>
        /// Captured when the form is constructed, not when a tab opens, so every date box it fills
        /// shows that same day in dd.MM.yyyy form.
        /// </summary>
        private DateTime mDate = System.DateTime.Now;

        private string mPath = "";
        /// <summary>
        /// Six-character user key used to pick a user node beneath a project node on the user-roles
        /// tab; the all-zero start value selects nothing unless a node has that key.
        /// </summary>
        private string mUserID6 = "000000";
        private bool mShow = false;
        #endregion
        #region " Controls "
        /// <summary>
        /// Designer-owned container for components; the controls below are created and laid out by
        /// InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabAdminLogin;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TreeView TVAdminLogIn;
        private System.Windows.Forms.TextBox txtLoginIP;
        private System.Windows.Forms.Button btnAdminLoginLogin;
        private System.Windows.Forms.TextBox txtAdminLoginAName;
        private System.Windows.Forms.Label lblIPAddress;
        private System.Windows.Forms.TextBox txtAdminLoginPWD;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.TabPage tabUpdatePrj;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView TVUpdateMain;
        private System.Windows.Forms.TabPage tabUsers;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.TreeView TVUser;
        private System.Windows.Forms.SplitContainer splitContainer12;
        private System.Windows.Forms.TextBox txtUserName;
        private System.Windows.Forms.Button btnUserAdd;
        private System.Windows.Forms.Button btnUserDelete;
        private System.Windows.Forms.Label lblUserName;
        private System.Windows.Forms.TabPage tabPrjUsers;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.TreeView TVPrjUserProjects;
        private System.Windows.Forms.TreeView TVPrjUserUsers;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.Button btnPrjUserAdd;
        private System.Windows.Forms.Button btnPrjUserDelete;
        private System.Windows.Forms.TabPage tabUserRoles;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.SplitContainer splitContainer8;
        private System.Windows.Forms.TreeView TVUserRolePrj;
        private System.Windows.Forms.SplitContainer splitContainer9;
        private System.Windows.Forms.Button btnRoleAssign;
        private System.Windows.Forms.Button btnRoleClear;
        private System.Windows.Forms.TreeView TVUserRoleUserRoles;
        private System.Windows.Forms.TabPage tabServerBU;
        private System.Windows.Forms.SplitContainer splitContainer11;
        private System.Windows.Forms.TreeView TVSerBUPrj;
        private System.Windows.Forms.SplitContainer splitContainer15;
        private System.Windows.Forms.Button btnSerBUBackUp;
        private System.Windows.Forms.TabPage tabProject;
        private System.Windows.Forms.Button btnPrjAdd;
        private System.Windows.Forms.Button btnPrjDelete;
        private System.Windows.Forms.Button btnPrjUpdate;
        private System.Windows.Forms.Button btnPrjExit;
        private System.Windows.Forms.Label lblPrjDesc;
        private System.Windows.Forms.TextBox txtPrjDesc;
        private System.Windows.Forms.Label lblPrjCode;
        private System.Windows.Forms.Label lblPrjName;
        private System.Windows.Forms.TextBox txtPrjCode;
        private System.Windows.Forms.TextBox txtPrjName;
        private System.Windows.Forms.TreeView TVProjects;
        private System.Windows.Forms.TabPage tabMyBook;
        private System.Windows.Forms.SplitContainer splitContainer13;
        private System.Windows.Forms.TreeView TVMBUsers;
        private System.Windows.Forms.SplitContainer splitContainer14;
        private System.Windows.Forms.SplitContainer splitContainer16;
        private System.Windows.Forms.Button btnMBAssignAdmin;
        private System.Windows.Forms.Button btnMBClear;
        private System.Windows.Forms.Button btnMBClrDeletedData;
        private System.Windows.Forms.TabPage tabSelBU;
        private System.Windows.Forms.SplitContainer splitContainer17;
        private System.Windows.Forms.SplitContainer splitContainer18;
        private System.Windows.Forms.Button btnSelBUBackUp;
        private System.Windows.Forms.TreeView TVSelBUTables;
        private System.Windows.Forms.SplitContainer splitContainer19;
        private System.Windows.Forms.Button btnSelBURestore;
        private System.Windows.Forms.TreeView TVSelBUFilePrj;
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.SplitContainer splitContainer10;
        private System.Windows.Forms.Label lblUser;
        private System.Windows.Forms.Label lblPrjProjects;
        private System.Windows.Forms.Label lblCDBProjects;
        private System.Windows.Forms.Label lblPrjUserProjects;
        private System.Windows.Forms.Label lblUserRolePrj;
        private System.Windows.Forms.Label lblUserRoleRoles;
        private System.Windows.Forms.Label lblUserRoleUserRoles;
        private System.Windows.Forms.TreeView TVUserRoleRoles;
        private System.Windows.Forms.Button btnUserAddGrp;
        private System.Windows.Forms.SplitContainer splitContainer30;
        private System.Windows.Forms.Button btnPrjDeleteVer;
        private System.Windows.Forms.Button btnPrjAddVer;
        private System.Windows.Forms.TextBox txtPrjGrp;
        private System.Windows.Forms.Label lblPrjGroup;
        private System.Windows.Forms.Button btnPrjAddDef;
        private System.Windows.Forms.TreeView TVPrjUsers;
        private System.Windows.Forms.Label lblPrjUserProjectUsers;
        private System.Windows.Forms.TextBox txtUserEmail1;
        private System.Windows.Forms.Label lblUserEmail1;
        private System.Windows.Forms.SplitContainer splitContainer34;
        private System.Windows.Forms.TextBox txtUserEmail2;
        private System.Windows.Forms.Label lblUserEmail2;
        private System.Windows.Forms.Button btnUserUpdateEMail;
        private System.Windows.Forms.ComboBox CmbAdminLogInDrive;
        private System.Windows.Forms.Label lblServerDrive;
        private System.Windows.Forms.SplitContainer splitContainer39;
        private System.Windows.Forms.TreeView TVSelBUSelBU;
        private System.Windows.Forms.Label lblSelBUSelectiveBackup;
        private System.Windows.Forms.Label lblSelBUTables;
        private System.Windows.Forms.Label lblSelBUBackUpFiles;
        private System.Windows.Forms.SplitContainer splitContainer21;
        private System.Windows.Forms.Button btnUpdatePrj;
        private System.Windows.Forms.SplitContainer splitContainer22;
        private System.Windows.Forms.TreeView TVSelBUPrj;
        private System.Windows.Forms.Label lblSelUpProjects;
        private System.Windows.Forms.Label lblMBUsers;
        private System.Windows.Forms.Button btnMBSelAll;
        private System.Windows.Forms.Button btnMBUnSelAll;
        private System.Windows.Forms.TabPage tabDataViewer;
        private System.Windows.Forms.SplitContainer splitContainer23;
        private System.Windows.Forms.Button btnDViewerView;
        private System.Windows.Forms.Button btnDViewerClearGarbage;
        private System.Windows.Forms.Button btnDViewerExit;
        private System.Windows.Forms.SplitContainer splitContainer24;
        private System.Windows.Forms.SplitContainer splitContainer27;
        private System.Windows.Forms.TreeView TVDViewerProjects;
        private System.Windows.Forms.TreeView TVDViewerTables;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDViewer;
        private System.Windows.Forms.TabPage tabDelDataViewer;
        private System.Windows.Forms.SplitContainer splitContainer25;
        private System.Windows.Forms.Button btnDelDataViewerView;
        private System.Windows.Forms.SplitContainer splitContainer26;
        private System.Windows.Forms.SplitContainer splitContainer28;
        private System.Windows.Forms.TreeView TVDelDataViewerProjects;
        private System.Windows.Forms.TreeView TVDelDataViewerTables;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCDelDataViewer;
        private System.Windows.Forms.Label lblSerBUProjects;
        private System.Windows.Forms.Label lblDViewerProjects;
        private System.Windows.Forms.Label lblDViewerTables;
        private System.Windows.Forms.Label lblDelDataViewerProjects;
        private System.Windows.Forms.Label lblDelDataViewerTables;
        private System.Windows.Forms.Button btnUserResetPW;
        private System.Windows.Forms.Button btnMoveDown;
        private System.Windows.Forms.Button btnMoveUp;
        private System.Windows.Forms.Button btnPrjWrite;
        private System.Windows.Forms.TextBox txtUserAutoPW;
        private System.Windows.Forms.Label lblUserAutoPW;
        private System.Windows.Forms.TreeView TVCDBLog;
        private System.Windows.Forms.SplitContainer splitContainer31;
        private System.Windows.Forms.TreeView TVLogAdmin;
        private System.Windows.Forms.TreeView TVMBLog;
        private System.Windows.Forms.TreeView TVUserLog;
        private System.Windows.Forms.TreeView TVPrjLog;
        private System.Windows.Forms.ComboBox CmbSelBULocalDrive;
        private System.Windows.Forms.Label lblSelBULocalDrive;
        private System.Windows.Forms.Button btnAdminLoginChkMyBook;
        private System.Windows.Forms.Button btnAdminLoginReCreateLogin;
        private System.Windows.Forms.CheckBox ChkAdminLoginSendEMail;
        private System.Windows.Forms.SplitContainer splitContainer33;
        private System.Windows.Forms.CheckBox ChkUserSendEMail;
        private System.Windows.Forms.TextBox txtUserIMEI1;
        private System.Windows.Forms.Label lblUserIMEI1;
        private System.Windows.Forms.ComboBox cmbSerBUServerDrive;
        private System.Windows.Forms.Button btnSerBURestore;
        private System.Windows.Forms.Label lblSerBUServerDrive;
        private System.Windows.Forms.Button btnSerBUDelete;
        private System.Windows.Forms.TreeView TVSerBUFiles;
        private System.Windows.Forms.TextBox txtUserMobileNo2;
        private System.Windows.Forms.Label lblUserMobileNo2;
        private System.Windows.Forms.TextBox txtUserMobileNo1;
        private System.Windows.Forms.Label lblUserMobileNo1;
        private System.Windows.Forms.Button btnUserUpdateMBNo;
        private System.Windows.Forms.TabPage tabPrjStatus;
        private System.Windows.Forms.SplitContainer splitContainer32;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCPrjStatus;
        private System.Windows.Forms.Button btnPrjStatusShow;
        private System.Windows.Forms.Button btnPrjStatusStop;
        private System.Windows.Forms.SplitContainer splitContainer38;
        private System.Windows.Forms.Button btnPrjStatusSendMail;
        private System.Windows.Forms.TreeView TVPrjStatusUserSS;
        private System.Windows.Forms.Label lblPrjStatusUserSS;
        private System.Windows.Forms.Button btnPrjStatusSaveFile;
        private System.Windows.Forms.Button btnUpdateUnSelAll;
        private System.Windows.Forms.Button btnUpdateSelAll;
        private System.Windows.Forms.Button btnUpdateForceLogout;
        private System.Windows.Forms.TextBox txtSerBUTimeOut;
        private System.Windows.Forms.Label lblSerBUTimeOut;
        private System.Windows.Forms.Button btnAdminLoginSetRelDate;
        private System.Windows.Forms.TextBox txtAdminLoginRelDate;
        private System.Windows.Forms.Label lblAdminLoginRDate;
        private System.Windows.Forms.MonthCalendar xCalender;
        private System.Windows.Forms.Button btnAdminLoginGetRelDate;
        private System.Windows.Forms.RadioButton rbtnAdminLNonAzure;
        private System.Windows.Forms.RadioButton rbtnAdminLAzure;
        private System.Windows.Forms.SplitContainer splitContainer41;
        private System.Windows.Forms.TabPage tabTraining;
        private System.Windows.Forms.SplitContainer splitContainer42;
        private System.Windows.Forms.Button btnTrainingCreatePrj;
        private System.Windows.Forms.SplitContainer splitContainer43;
        private System.Windows.Forms.TextBox txtCount;
        private System.Windows.Forms.Button btnTrainingDelAll;
        private System.Windows.Forms.TreeView TVTraining;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShTraining;
        private System.Windows.Forms.CheckBox chkTrainingLoadDemoData;
        private System.Windows.Forms.Button btnTrainingSelectFolder;
        private System.Windows.Forms.SplitContainer splitContainer44;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TreeView TVTrainingFiles;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.FolderBrowserDialog FBD;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShData;
        private System.Windows.Forms.Button btnUserResetMoAppRegKey;
        private System.Windows.Forms.TabPage tabDataViewer1;
        private System.Windows.Forms.SplitContainer splitContainer45;
        private System.Windows.Forms.Button btnDataViewer1View;
        private System.Windows.Forms.SplitContainer splitContainer46;
        private System.Windows.Forms.SplitContainer splitContainer47;
        private System.Windows.Forms.TreeView TVDataViewer1Prj;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TreeView TVDataViewer1Table;
        private System.Windows.Forms.Label label4;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDataViewer1;
        private System.Windows.Forms.Button btnSerBUUnSelAll;
        private System.Windows.Forms.Button btnSerBUSelAll;
        private System.Windows.Forms.SplitContainer splitContainer35;
        private System.Windows.Forms.Label lblAdminLoginProject;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.CheckBox chkPwdRemember;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.SplitContainer splitContainer36;
        private System.Windows.Forms.Button btnUserRead;
        private System.Windows.Forms.Button btnUserReSendMail;
        private System.Windows.Forms.Label lblPrjUserUsers;
        private System.Windows.Forms.ComboBox cmbPrjUserGrade;
        private System.Windows.Forms.Button btnPrjUserUnSelAll;
        private System.Windows.Forms.Button btnDelDataViewerDelSelTable;
        private System.Windows.Forms.Button btnDelDataViewerDelAll;
        private System.Windows.Forms.TextBox txtDelDataViewerDate;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.MonthCalendar CalDelDataViewer;
        private System.Windows.Forms.Button btnserBUUsersLogins;
        private System.Windows.Forms.Button btnUserWriteSelectedGrp;
        private System.Windows.Forms.Button btnDelDataViewerRecover;
        private System.Windows.Forms.Button btnDataViewewr1ViewTableCount;
        private System.Windows.Forms.Button btnUserUpDateName;
        private System.Windows.Forms.TabPage tabFolderPermissions;
        private System.Windows.Forms.SplitContainer splitContainer40;
        private System.Windows.Forms.SplitContainer splitContainer48;
        private System.Windows.Forms.SplitContainer splitContainer49;
        private System.Windows.Forms.TreeView TVFolderPermissionUsers;
        private System.Windows.Forms.Label label7;
        #endregion
        #region "  Form events  "
        /// <summary>
        /// Runs the licence gate, shows the build stamp in the title bar, fills the drive and grade
        /// lists, restores remembered drives, and then strips the tab control down to the login tab
        /// until a login succeeds.
        /// </summary>
        private void frmAdmin1_Load(object sender, EventArgs e)
        {
            try
            {
                // Unless today equals one fixed day, the hardware key must report an accepted
                // number or the form closes before any setup runs. The return stops the rest of
                // this handler from running on a form that is already closing.
                if (DateTime.Now.ToString("yyyyMMdd") != "20250523" && !GetLockNo())
                {
                    this.Close();
                    return;
                }

                string vRelDate = string.Empty;
                // Splits the version string into groups of characters 0-3, 4-5, 6-7 and 8-9, for
                // example "ABCDEFGHIJ" becomes "Release Date : ABCD EF GH [ IJ ] ". A string
                // shorter than ten characters throws part-way, and the message box then shows the
                // partial text built so far.
                try
                {
                    vRelDate = "Release Date : " + CQBClasses.GVar.Version.Substring(0, 4);
                    vRelDate = vRelDate + " " + CQBClasses.GVar.Version.Substring(4,2);
                    vRelDate = vRelDate + " " + CQBClasses.GVar.Version.Substring(6,2);
                    vRelDate = vRelDate + " [ " + CQBClasses.GVar.Version.Substring(8,2) + " ] ";
                }
                catch { MessageBox.Show(vRelDate); }

                // The title keeps whatever was built, so a short version string leaves a partial
                // stamp in the title rather than stopping the load.
                this.Text = vRelDate;

                // Saved settings are read before the drive lists are filled and before the
                // registry values are written into the combo boxes.
                xGetSettings();
                PTMFunctions.xPopDrives(cmbSerBUServerDrive);
                PTMFunctions.xPopDrives(CmbAdminLogInDrive);
                PTMFunctions.PopLocalDrives(CmbSelBULocalDrive);
                PrjUsers.xPopGrades(cmbPrjUserGrade);

                // Remembered drives come from the per-user application registry key, with a
                // default path when no value is stored yet. The same stored server value is used
                // for both the login and server-backup drive boxes.
                CmbAdminLogInDrive.Text = Application.UserAppDataRegistry.GetValue("DBDrive", "D:\\CQ_Projects\\").ToString();
                cmbSerBUServerDrive.Text = Application.UserAppDataRegistry.GetValue("DBDrive", "D:\\CQ_Projects\\").ToString();
                CmbSelBULocalDrive.Text = Application.UserAppDataRegistry.GetValue("LocalDrive", "D:\\CQ_Projects\\").ToString();


                txtAdminLoginRelDate .Text = mDate.ToString("dd.MM.yyyy");

                // Every tab except the login tab is removed here; the login handler adds them back
                // in a fixed order, so the tab order after login follows that list, not the
                // designer order.
                this.TC.TabPages.Remove(tabMyBook);
                this.TC.TabPages.Remove(tabProject);
                this.TC.TabPages.Remove(tabUsers);
                this.TC.TabPages.Remove(tabPrjUsers);
                this.TC.TabPages.Remove(tabUserRoles);
                this.TC.TabPages.Remove(tabUpdatePrj);
                this.TC.TabPages.Remove(tabSelBU);
                this.TC.TabPages.Remove(tabServerBU);
                this.TC.TabPages.Remove(tabDataViewer);
                this.TC.TabPages.Remove(tabDataViewer1);
                this.TC.TabPages.Remove(tabDelDataViewer);
                this.TC.TabPages.Remove(tabPrjStatus);
                this.TC.TabPages.Remove(tabTraining);
                this.TC.TabPages.Remove(tabFolderPermissions);


                // The extra login-tab tools stay hidden until a login succeeds; the login handler
                // makes the same five controls visible again.
                this.btnAdminLoginChkMyBook.Visible = false;
                this.btnAdminLoginSetRelDate.Visible = false;
                this.btnAdminLoginReCreateLogin.Visible = false;
                this.ChkAdminLoginSendEMail.Visible = false;                
                this.btnAdminLoginGetRelDate.Visible = false;

                cmbPrjUserGrade.Visible = false;
            }
            catch (Exception ex)
            {
                // Any failure during setup is shown in a message box, and the form stays open with
                // whatever parts were set up before the failure.
                MessageBox.Show(ex.Message);
            }
        }
        #endregion
        #region "   Tree View   "
        /// <summary>
        /// Owner-draw handler shared by the tree views; drawing is left to BCFunctions.TVDrawNode.
        /// Exceptions are swallowed so a drawing failure does not escape the paint event.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                BCFunctions.TVDrawNode(sender, e);
            }
            catch { }
        }
        /// <summary>
        /// Only clears the tree; any exception from clearing is ignored.
        /// </summary>
        private void PopTV(TreeView TV)
        {
            try
            {
                TV.Nodes.Clear();
            }
            catch { }
        }
        #endregion
        /// <summary>
        /// Asks the native key library for a number, passing a twelve-element zeroed buffer, and
        /// returns true only when the result is one of the nine accepted values in the list. Any
        /// exception, including a missing native library, yields false, so the load handler then
        /// closes the form.
        /// </summary>
        internal static bool GetLockNo()
        {
            try
            {
                List<int> sKeyL = new List<int>();
                sKeyL.Add(728);
                sKeyL.Add(921);
                sKeyL.Add(1067);
                sKeyL.Add(1184);
                sKeyL.Add(1215);
                sKeyL.Add(1256);
                sKeyL.Add(1352);
                sKeyL.Add(1356);
                sKeyL.Add(1359);
                int k = win_get_extn_nt95(new ushort[] { 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000, 0x0000 });
                return sKeyL.Contains(k);
            }
            catch (Exception)
            {
                return false;
            }
        }
        #region "  Tab control (TC) "
        /// <summary>
        /// Refreshes the newly selected tab: it reloads lists from the database where needed, fills
        /// that tab's tree views and reselects the remembered project. The wait cursor set first is
        /// always restored in the finally block, even after an error.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;

            // Both connections are created up front so the branches below can open and close them
            // around their downloads; the master connection serves most tabs and the MyBook one
            // only the project-status tab.
            SqlConnection conn = new SqlConnection();
            SqlConnection MBConn = new SqlConnection();
            try
            {
                conn = new SqlConnection(CQBClasses.GVar.ConnString.CQMaster);
                MBConn = new SqlConnection(CQBClasses.GVar.ConnString.MB);
                // A remembered project key that no longer exists is cleared here, so every later
                // "Length == 6" test skips reselection instead of looking up a deleted node.
                if (!Projects.IDExists(mDBID6)) mDBID6 = "";
                if (TC.SelectedTab == tabAdminLogin)
                {
                    // The default here is a bare drive letter, unlike the full path used at load,
                    // so a missing registry value gives a different box text on this tab.
                    CmbAdminLogInDrive.Text = Application.UserAppDataRegistry.GetValue("DBDrive", "C").ToString();

                    Projects.xPopTV(TVAdminLogIn, false);
                    if (mDBID6.Length == 6)
                    {
                        // Tree keys are nested: the first three characters name the group node and
                        // all six name the project node beneath it, so "123456" selects
                        // Nodes["123"].Nodes["123456"].
                        TVAdminLogIn.SelectedNode = TVAdminLogIn.Nodes[mDBID6.Substring(0, 3)].Nodes[mDBID6];
                    }
                }
                else if (TC.SelectedTab == tabMyBook)
                {
                    Users.xPopTV(TVMBUsers);
                    // The user list is filled first and then highlighted, because the highlight
                    // works on the nodes that already exist in the tree.
                    AssignMBRoles.xHighliteUserRole(TVMBUsers);
                }
                else if (TC.SelectedTab == tabProject)
                {
                    // Projects, users and project-role assignments are downloaded on one open
                    // connection before reselection, so the tree reflects the current database
                    // state.
                    conn.Open();
                    Projects.DownLoad(conn);
                    Projects.xPopTV(TVProjects, false);

                    Users.DownLoad(conn);                    
                    AssignPrjRoles.DownLoad(conn, false);

                    conn.Close();
                    if (mDBID6.Length == 6)
                    {
                        TVProjects.SelectedNode = TVProjects.Nodes[mDBID6.Substring(0, 3)].Nodes[mDBID6];
                    }
                }
                else if (TC.SelectedTab == tabUsers)
                {
                    conn.Open();
                    Users.DownLoad(conn);
                    Users.xPopTV(TVUser);
                    conn.Close();
                    // SelectUser runs after the connection closes and works only on the freshly
                    // filled tree.
                    SelectUser(TVUser);
                }
                else if (TC.SelectedTab == tabPrjUsers)
                {
                    conn.Open();
                    Projects.DownLoad(conn);
                    Projects.xPopTV(TVPrjUserProjects, false);
                    
                    Users.DownLoad(conn);
                    Users.xPopTV(TVPrjUserUsers);

                    conn.Close();

                    if (mDBID6.Length == 6)
                    {
                        TVPrjUserProjects.SelectedNode = TVPrjUserProjects.Nodes[mDBID6.Substring(0, 3)].Nodes[mDBID6];
                    }
                    SelectUser(TVPrjUserUsers);
                }
                else if (TC.SelectedTab == tabUserRoles)
                {
                    conn.Open();
                    // The project tree here also carries users beneath each project, which is why
                    // the reselection below can go one level deeper using the remembered user key.
                    PrjUsers.xPopTVPrjAndUser(TVUserRolePrj);
                    DBRoles.DownLoad();
                    DBRoles.xPopTV(TVUserRoleRoles);
                    conn.Close();

                    if (mDBID6.Length == 6)
                    {
                        // Each level is checked for null before it is used. The user node is
                        // selected when the remembered user sits under the remembered project;
                        // otherwise the project node itself is selected. In both cases the
                        // selected node is expanded.
                        if (TVUserRolePrj.Nodes[mDBID6.Substring(0, 3)] != null)
                        {
                            if (TVUserRolePrj.Nodes[mDBID6.Substring(0, 3)].Nodes[mDBID6] != null)
                            {
                                TreeNode tn = TVUserRolePrj.Nodes[mDBID6.Substring(0, 3)].Nodes[mDBID6];
                                if (tn.Nodes[mUserID6] == null) TVUserRolePrj.SelectedNode = tn;
                                else TVUserRolePrj.SelectedNode = tn.Nodes[mUserID6];
                                TVUserRolePrj.SelectedNode.Expand();

                            }
                        }
                    }
                }
                else if (TC.SelectedTab == tabUpdatePrj)
                {
                    conn.Open();
                    Projects.DownLoad(conn);
                    Projects.xPopTV(TVUpdateMain, false);
                    conn.Close();
                    if (mDBID6.Length == 6)
                    {
                        TVUpdateMain.SelectedNode = TVUpdateMain.Nodes[mDBID6.Substring(0, 3)].Nodes[mDBID6];
                    }
                    // Database highlighting runs after reselection, on the populated tree.
                    DB.xHighlightDB(TVUpdateMain);
                }
                else if (TC.SelectedTab == tabSelBU)
                {
                    // The selective-backup tab uses the local drive setting, not the server drive
                    // used by the login and server-backup tabs.
                    CmbSelBULocalDrive.Text = Application.UserAppDataRegistry.GetValue("LocalDrive", "D").ToString();
                    DB_BUSel.xPopTV(TVSelBUSelBU);

                    Projects.xPopTV(TVSelBUPrj, false);
                    DB.xHighlightDB(TVSelBUPrj);
                    if (mDBID6.Length == 6)
                    {
                        TVSelBUPrj.SelectedNode = TVSelBUPrj.Nodes[mDBID6.Substring(0, 3)].Nodes[mDBID6];
                    }
                }
                else if (TC.SelectedTab == tabServerBU)
                {
                    cmbSerBUServerDrive.Text = Application.UserAppDataRegistry.GetValue("DBDrive", "D").ToString();
                    conn.Open();
                    Projects.xPopTV(TVSerBUPrj, false);
                    // Fixed group and child nodes are added for the MyBook and master databases.
                    // Their keys follow the same three-then-six pattern, so the same
                    // Substring-based reselection can reach them.
                    TVSerBUPrj.Nodes.Add("999", "MyBook").Nodes.Add("999101", "CQPTM_MyBook_20");
                    TVSerBUPrj.Nodes.Add("888", "Master").Nodes.Add("888101", "CQPTM_Master_20");
                    DB.xHighlightDB(TVSerBUPrj);

                    conn.Close();
                    if (mDBID6.Length == 6)
                    {
                        TVSerBUPrj.SelectedNode = TVSerBUPrj.Nodes[mDBID6.Substring(0, 3)].Nodes[mDBID6];
                    }
                    // The server drive box is set from the registry both before and after the
                    // trees are filled, with the same stored value and default.
                    cmbSerBUServerDrive.Text = Application.UserAppDataRegistry.GetValue("DBDrive", "D").ToString();
                }
                else if (TC.SelectedTab == tabDataViewer)
                {
                    // This viewer passes true to the project-tree fill, while every other tab
                    // passes false.
                    Projects.xPopTV(TVDViewerProjects, true);
                    DB.xHighlightDB(TVDViewerProjects);
                    mWS = SPSCDViewer.ActiveWorksheet;
                }
                else if (TC.SelectedTab == tabDataViewer1)
                {
                    Projects.xPopTV(TVDataViewer1Prj, false);
                    TVDataViewer1Prj.Nodes.Add("999", "MyBook").Nodes.Add("999101", "CQPTM_MyBook_20");
                    DB.xHighlightDB(TVDataViewer1Prj);
                    // The shared worksheet now points at this tab's spreadsheet, and its used
                    // range is cleared so no rows from an earlier view remain.
                    mWS = SpShDataViewer1.ActiveWorksheet;
                    mWS.GetUsedRange().Clear();
                }
                else if (TC.SelectedTab == tabDelDataViewer)
                {
                    // The date box is reset to the form's creation date each time this tab opens.
                    txtDelDataViewerDate.Text = mDate.ToString("dd.MM.yyyy");
                    Projects.xPopTV(TVDelDataViewerProjects, false);
                    TVDelDataViewerProjects.Nodes.Add("999", "MyBook").Nodes.Add("999101", "CQPTM_MyBook_20");
                    DB.xHighlightDB(TVDelDataViewerProjects);
                    mWS = SPSCDelDataViewer.ActiveWorksheet;
                    mWS.GetUsedRange().Clear();
                }
                else if (TC.SelectedTab == tabPrjStatus)
                {
                    // The recipient tree is made from MyBook's user subsets and users.
                    MBConn.Open();
                    // Subsets and users are downloaded on the MyBook connection, which is closed
                    // before the tree is built from the downloaded lists. The status sheet is then
                    // cleared for a fresh report.
                    MyBookSSs.DownLoad(MBConn);
                    MyBookUsers.DownLoad(MBConn);
                    MBConn.Close();
                    MyBookSSs.xPopTV(TVPrjStatusUserSS, "User");
                    SPSCPrjStatus.ActiveWorksheet.GetUsedRange().Clear();
                }
                else if ( TC.SelectedTab == tabFolderPermissions)
                {                    
                    // On this tab the user tree is only cleared.
                    PopTV(TVFolderPermissionUsers);
                }
            }
            catch (Exception ex)
            {
                // An error is shown in a message box, and the tab stays selected with whatever was
                // filled before the failure.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }
        #endregion
        /// <summary>
        /// Logs the admin in. It stores the address and credentials on the shared connection
        /// settings, makes sure the server folder exists, runs the master-database check, then
        /// reveals the admin tabs and tools once and saves the settings.
        /// </summary>
        private void btnAdminLoginLogin_Click(object sender, EventArgs e)
        {
            try
            {
                // The log tree is cleared first because errors from this attempt are written into
                // it as nodes instead of being shown in a message box.
                TVLogAdmin.Nodes.Clear();

                // The trimmed address, name and password are stored globally before any check
                // runs, so they are already in place when the master-database check is called.
                GVar.ConnString.DB_IPAddress = txtLoginIP.Text.Trim();
                GVar.ConnString.mUserName = txtAdminLoginAName.Text.Trim();
                GVar.ConnString.Password = txtAdminLoginPWD.Text.Trim();
                // Login goes on only when an entry from the drive list is selected. This return
                // comes before the wait cursor is set, and the finally block still resets the
                // cursor.
                if (CmbAdminLogInDrive.SelectedIndex == -1) return;
                this.Cursor = Cursors.WaitCursor;             
                // The server folder is created when it is missing, so later checks and backups
                // have a folder to work in.
                if (!Directory.Exists(CQBClasses.GVar.Path.ServerDrive))
                { Directory.CreateDirectory(CQBClasses.GVar.Path.ServerDrive); }

                // A false result stops the login here: the tabs stay hidden and the settings are
                // not saved.
                if (!CheckAndDL_CQMasterDB()) return;

                // The tabs are added only on the first successful login; later logins skip this
                // block because mTabsAdded stays true.
                if (!mTabsAdded)
                {
                    TC.TabPages.Add(tabMyBook);
                    TC.TabPages.Add(tabProject);
                    TC.TabPages.Add(tabUsers);
                    TC.TabPages.Add(tabPrjUsers);
                    TC.TabPages.Add(tabUserRoles);
                    TC.TabPages.Add(tabUpdatePrj);
                    TC.TabPages.Add(tabSelBU);
                    TC.TabPages.Add(tabServerBU);
                    TC.TabPages.Add(tabDataViewer);
                    TC.TabPages.Add(tabDataViewer1);
                    TC.TabPages.Add(tabDelDataViewer);
                    TC.TabPages.Add(tabPrjStatus);
                    TC.TabPages.Add(tabTraining);
                    TC.TabPages.Add(tabFolderPermissions);

                    this.btnAdminLoginChkMyBook.Visible = true;
                    this.btnAdminLoginSetRelDate.Visible = true;
                    this.btnAdminLoginReCreateLogin.Visible = true;
                    this.ChkAdminLoginSendEMail.Visible = true;                    
                    this.btnAdminLoginGetRelDate.Visible = true;

                    // Set last, so an exception thrown while tabs are being added leaves the flag
                    // false, and the next login attempt tries to add the tabs again.
                    mTabsAdded = true;
                }
                // Settings are saved only after the master-database check has passed, and the log
                // tree is then expanded so all of its messages are shown.
                xSaveSettings();
                TVLogAdmin.ExpandAll();
            }
            catch (Exception ex)
            {
                // The exception message becomes a node in the log tree; it is not shown in a
                // message box.
                TVLogAdmin.Nodes.Add(ex.Message);
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }
    }
}
