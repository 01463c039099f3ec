/*
 * Runs the form that loads and manages resource-book data from the MB database. On load it opens
 * one connection and checks the MBADMIN login, which can drop the user to MBREADER. It then
 * downloads the shared data sets, checks six groups, fills the tree views and restores the saved
 * version key and backup drive from the per-user registry. The backup button copies every listed
 * table into one backup object, writes it to a timestamped .CQD file and lists the saved files
 * newest first. A deleted-data viewer builds a three-level tree (table, deleting user, deletion
 * timestamp) from the xDel_ tables, and xLoad sends the selected node's table to a loader that
 * fills the viewer spreadsheet.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.IO;
using System.Net.Mail;
using Microsoft.Data.SqlClient;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using System.Drawing.Printing;
using System.Linq;
using CQBClasses;
namespace DaldaDex
{
    public partial class frmMyBookRes : Form
    {
        /// <summary>
        /// Selected version key. It starts as "101", is replaced at load by the registry value
        /// MBVerID (also defaulting to "101"), and is then used as the key that picks the node
        /// selected in TVVer.
        /// </summary>
        string mVerID = "101";
        string mResId3 = "101", mResId6 = "-", mResId9 = "-";
        string mComp = "";
        public frmMyBookRes()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Worksheet that PopMinorUser writes into; each load clears its used range before writing
        /// a new header row and data rows.
        /// </summary>
        private Worksheet mWS;
        /// <summary>
        /// Every load step uses the one connection opened here. The finally block closes it and
        /// restores the cursor even when a step throws. An exception shows its message and skips
        /// all later steps, so trees filled after the failing step stay empty.
        /// </summary>
        private void frmStdMyBook_Load(object sender, EventArgs e)
        {
            SqlConnection DBMBConn = new SqlConnection(GVar.ConnString.MB);
            try
            {
                this.Text = PTMFunctions.xGetRelDate();
                xSetControls();
                DBMBConn.Open();
                string xMsg = "";
                // Only the MBADMIN role goes through login registration. If RegisterLogIn succeeds
                // the role stays MBADMIN. If it fails, xMsg names the current holder and the user
                // chooses: Yes calls ForceLogOut and keeps MBADMIN only when it returns true,
                // otherwise MBREADER; No becomes MBREADER.
                if (GVar.ConnString.UserRole == "MBADMIN")
                {
                    // These nested if/else lines have no braces. The inner else belongs to the
                    // MessageBox test, and the outer else belongs to the RegisterLogIn test.
                    if (!CheckPlannerLogIns.RegisterLogIn(DBMBConn, out xMsg))
                        if (MessageBox.Show("MBADMIN : " + xMsg + " Is Logged In" + Environment.NewLine + "If You Wish To Superseed ,Select Yes. " + Environment.NewLine + "Or " + Environment.NewLine + "To Continue As A Reader , Select No .", "", MessageBoxButtons.YesNo) == DialogResult.Yes)
                            GVar.ConnString.UserRole = CheckPlannerLogIns.ForceLogOut(DBMBConn) == true ? "MBADMIN" : "MBREADER";
                        else
                            GVar.ConnString.UserRole = "MBREADER";
                    else
                        GVar.ConnString.UserRole = "MBADMIN";
                }


                // The wait cursor is set only after the login prompt, so the dialog appears with
                // the normal cursor; the finally block resets it.
                this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
                // Downloading runs before any tree view is filled, and a download failure skips
                // all of the filling below.
                DownLoadData(DBMBConn);
                // The same group check runs for six fixed group IDs, one after another on the same
                // open connection.
                MyBookResS.xCheckGroup("107", DBMBConn);
                MyBookResS.xCheckGroup("108", DBMBConn);
                MyBookResS.xCheckGroup("111", DBMBConn);
                MyBookResS.xCheckGroup("112", DBMBConn);
                MyBookResS.xCheckGroup("113", DBMBConn);
                MyBookResS.xCheckGroup("114", DBMBConn);

                // TVVer must be filled before the saved key selects a node. If the key matches no
                // node, the string indexer of TreeNodeCollection returns null and nothing is
                // selected.
                MBProjects.xPopTV3(TVVer);
                mVerID = Application.UserAppDataRegistry.GetValue("MBVerID", "101").ToString();
                TVVer.SelectedNode = TVVer.Nodes[mVerID];
                // Both unit trees are filled by the same call, so they show the same unit list.
                MyBookUnits.xPopTV(TVUnit);
                MyBookUnits.xPopTV(TVNewUnits);
                MyBookResS.xPopTVAll(TVNewRes, "B");
                // The drive combo box is filled with local drives before its text is set to the
                // saved drive.
                PTMFunctions.PopLocalDrives(CmbVerDrive);
                // The backup drive also comes from the registry, with the configured project drive
                // as the default. It is shown in the combo box and used when building the backup
                // folder path.
                GVar.Path.Drive = Application.UserAppDataRegistry.GetValue("Drive", GVar.Path.Drive).ToString();
                // The combo box shows the drive that the backup button later joins with "MyBook"
                // to build its folder path.
                CmbVerDrive.Text = GVar.Path.Drive;
                CheckAndCreateFolderStr();
                MyBookResMerges.xDeserialize();
                MyBookSSs.CheckID3(DBMBConn);
            }
            catch (Exception O_Error)
            {
                MessageBox.Show(O_Error.Message);
            }
            finally
            {
                DBMBConn.Close();
                this.Cursor = System.Windows.Forms.Cursors.Default;
            }
        }
        /// <summary>
        /// Set once xSetTabs has added the tabs. Nothing clears it, so the thirteen pages are added
        /// at most once during the form's life.
        /// </summary>
        private bool mTabsAdded = false;
        /// <summary>
        /// With false it removes the thirteen tab pages from TC. With true it adds them, but only
        /// if mTabsAdded is still false. Any exception is swallowed, so a failed call leaves the
        /// tabs as they were at that point.
        /// </summary>
        private void xSetTabs(bool xAdd = false)
        {
            try
            {
                if (!xAdd)
                {
                    TC.TabPages.Remove(tabResource);
                    TC.TabPages.Remove(tabComposition);
                    TC.TabPages.Remove(tabCompFactors);
                    TC.TabPages.Remove(tabCompAna);
                    TC.TabPages.Remove(tabSS);
                    TC.TabPages.Remove(tabUnit);
                    TC.TabPages.Remove(tabNew);
                    TC.TabPages.Remove(tabAltUnits);
                    TC.TabPages.Remove(tabResCapacity);
                    TC.TabPages.Remove(tabBUMB);
                    TC.TabPages.Remove(tabDataViewer);
                    TC.TabPages.Remove(tabCompRates);
                    TC.TabPages.Remove(tabMerge);
                }
                else if (!mTabsAdded)
                {
                    // The order of these Add calls sets the left-to-right order of the pages in
                    // TC.
                    TC.TabPages.Add(tabResource);
                    TC.TabPages.Add(tabComposition);
                    TC.TabPages.Add(tabCompFactors);
                    TC.TabPages.Add(tabCompAna);
                    TC.TabPages.Add(tabSS);
                    TC.TabPages.Add(tabUnit);
                    TC.TabPages.Add(tabNew);
                    TC.TabPages.Add(tabAltUnits);
                    TC.TabPages.Add(tabResCapacity);
                    TC.TabPages.Add(tabBUMB);
                    TC.TabPages.Add(tabDataViewer);
                    TC.TabPages.Add(tabCompRates);
                    TC.TabPages.Add(tabMerge);
                    mTabsAdded = true;
                }
            }
            catch { }
        }
        private void xSetControls()
        {
            try
            {
            }
            catch { }
        }
        private void DownLoadData(SqlConnection DBMBConn)
        {
            // Each download runs in order on the one open connection. A failure stops the later
            // downloads and is passed on to the caller, which reports it.
            try
            {
                MyBookResS.DownLoadGrp(DBMBConn, "-", true);
                MyBookSSs.DownLoad(DBMBConn);
                MyBookIDCs.DownLoad(DBMBConn);
                MyBookUnits.DownLoad(DBMBConn);
                MyBookProcessors.DownLoad(DBMBConn);
                MBProjects.DownLoad(DBMBConn);
            }
            catch { throw; }
        }
        /// <summary>
        /// Opens its own connection and closes it in finally, whether or not the backup succeeds.
        /// Any error, from reading tables or from writing the file, is shown in a message box.
        /// </summary>
        private void btnBUMB_Click(object sender, EventArgs e)
        {
            SqlConnection DBMB = new SqlConnection(GVar.ConnString.MB);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            try
            {
                DrareRel.BackUpDataMB BUData = new DrareRel.BackUpDataMB();
                DBMB.Open();
                // Every table named by TBStrs.GetTables_MB is copied into the one BUData object
                // before anything touches the disk. A failure partway through is reported, and
                // then no file is written.
                List<string> xBackUpStrs = (from p in TBStrs.GetTables_MB() select p.xV2).ToList<string>();
              
                for (int xCtr = 0; xCtr < xBackUpStrs.Count; xCtr++)
                    MyBookDBFunctions.xBackUpMBData(DBMB, BUData, xBackUpStrs[xCtr]);
                
                // Drive is joined with no separator, so it must end with a backslash. For example,
                // "D:\" gives "D:\MyBook", then "D:\MyBook\DBBackUpProject".
                string xBackUpPath = GVar.Path.Drive + "MyBook";
                if (!Directory.Exists(xBackUpPath))
                    Directory.CreateDirectory(xBackUpPath);

                xBackUpPath += "\\DBBackUpProject";
                if (!Directory.Exists(xBackUpPath))
                    Directory.CreateDirectory(xBackUpPath);

                // The name is "MyBook-" plus a fourteen-digit year-to-second stamp and ".CQD".
                // Fixed-width stamps make the names sort in time order as plain text, which the
                // file list relies on.
                PTMFunctions.xXmlSerialize(BUData, xBackUpPath + "\\" + "MyBook-" + DateTime.Now.ToString("yyyyMMddHHmmss") + ".CQD");
                // The list is rebuilt right after writing, so the new file appears at the top.
                PopTVBackUpFilesProject(xBackUpPath);

            }



            catch (Exception O_Error)
            {
                MessageBox.Show(O_Error.Message);
            }

            finally
            {
                DBMB.Close();
                this.Cursor = Cursors.Default;
            }
        }
        /// <summary>
        /// Fills TVTablesMB with a fixed set of eight table names. Each node's key equals its text,
        /// so a node can be found by table name.
        /// </summary>
        private void xPopTVMBTables()
        {
            try
            {
                TVTablesMB.Nodes.Clear();
                TVTablesMB.Nodes.Add("PTM_MyBookRes", "PTM_MyBookRes");
                TVTablesMB.Nodes.Add("PTM_MyBookComposition", "PTM_MyBookComposition");
                TVTablesMB.Nodes.Add("PTM_MyBookSubset", "PTM_MyBookSubset");
                TVTablesMB.Nodes.Add("PTM_MyBookCBRate", "PTM_MyBookCBRate");
                TVTablesMB.Nodes.Add("PTM_MyBookIDC", "PTM_MyBookIDC");
                TVTablesMB.Nodes.Add("PTM_MyBookProcessor", "PTM_MyBookProcessor");
                TVTablesMB.Nodes.Add("PTM_MyBookUnit", "PTM_MyBookUnit");
                TVTablesMB.Nodes.Add("PTM_SAPResMap", "PTM_SAPResMap");


            }
            catch { }
        }
        /// <summary>
        /// Lists backup files with the newest first. Full paths are sorted descending as strings,
        /// which puts later timestamps first for the MyBook- names. Only names ending in .cqd, in
        /// any case, are added, with the file name as both key and text. A missing folder throws,
        /// the error is swallowed, and the list is left empty.
        /// </summary>
        private void PopTVBackUpFilesProject(string xPath)
        {
            try
            {
                TVPrjSettingsFileMB.Nodes.Clear();
                List<string> xFiles = (Directory.GetFiles(xPath)).ToList<string>();
                xFiles = (from p in xFiles orderby p descending select p).ToList<string>();
                for (int xCtr = 0; xCtr < xFiles.Count; xCtr++)
                {
                    string xvalue = Path.GetFileName(xFiles[xCtr]);
                    if (xvalue.ToLower().EndsWith(".cqd"))
                        TVPrjSettingsFileMB.Nodes.Add(xvalue, xvalue);
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Builds the table level of a deleted-data tree from the same table list the backup uses.
        /// Each name is both key and text. Sorting makes the roots alphabetical, and
        /// BeginUpdate/EndUpdate stop the tree redrawing for each added node.
        /// </summary>
        private void PopTVPTM(TreeView TVViewDelData)
        {
            try
            {
                TVViewDelData.BeginUpdate();
                TVViewDelData.Nodes.Clear();
                List<string> xBackUpStrs = (from p in TBStrs.GetTables_MB() select p.xV2).ToList<string>();
                
                for (int xCtr = 0; xCtr < xBackUpStrs.Count; xCtr++)
                    TVViewDelData.Nodes.Add(xBackUpStrs[xCtr], xBackUpStrs[xCtr]);
                
                TVViewDelData.Sort();
                TVViewDelData.EndUpdate();
            }
            catch { }
        }
        /// <summary>
        /// Expands a table node into its distinct deleting users, read from the table named "xDel_"
        /// plus the node text. For example, a node "PTM_MyBookUnit" reads
        /// dbo.[xDel_PTM_MyBookUnit]. Any "]" in the name is doubled so the name stays inside the
        /// bracketed identifier. The caller supplies an already open connection.
        /// </summary>
        public static void PopTVUser(SqlConnection DBConn, TreeNode xNode)
        {
            try
            {
                string xTable = "xDel_" + xNode.Text;
                // Clearing first means expanding the same node again rebuilds its children instead
                // of adding duplicates.
                xNode.Nodes.Clear();
                SqlCommand xSqlCmd = new SqlCommand("SELECT DISTINCT (DelUserID)  FROM dbo.[" + xTable.Replace("]", "]]") + "]", DBConn);
                xSqlCmd.CommandType = CommandType.Text;
                using (SqlDataReader xReader = xSqlCmd.ExecuteReader())
                {
                    while (xReader.Read())
                    {
                        string AddPTM = xReader["DelUserID"].ToString();
                        xNode.Nodes.Add(AddPTM, AddPTM);
                    }
                }

            }
            catch (Exception O_Err)
            {
                MessageBox.Show(O_Err.Message);
            }
        }
        /// <summary>
        /// Expands a user node into the distinct deletion timestamps for that user. The table comes
        /// from the parent table node's text, and the user ID is sent as a parameter rather than
        /// joined into the SQL. Errors are shown in a message box and leave the node with whatever
        /// children were added.
        /// </summary>
        public static void PopTVTimeStamp(SqlConnection DBConn, TreeNode xNode)
        {
            try
            {
                string xTable = "xDel_" + xNode.Parent.Text;
                string xUser = xNode.Text;
                xNode.Nodes.Clear();
                SqlCommand xSqlCmd = new SqlCommand("SELECT DISTINCT (DelTimeStamp)  FROM dbo.[" + xTable.Replace("]", "]]") + "] WHERE DelUserID  = @DelUserID ", DBConn);
                xSqlCmd.CommandType = CommandType.Text;
                xSqlCmd.Parameters.AddWithValue("@DelUserID", xUser);

                using (SqlDataReader xReader = xSqlCmd.ExecuteReader())
                {
                    while (xReader.Read())
                    {
                        string AddPTM = xReader["DelTimeStamp"].ToString();
                        xNode.Nodes.Add(AddPTM, AddPTM);
                    }
                }

            }
            catch (Exception O_Err)
            {
                MessageBox.Show(O_Err.Message);
            }
        }
        /// <summary>
        /// Chooses a loader from the table that the selected node belongs to; a table name matching
        /// none of the branches does nothing. Every exception, including one from a loader, is
        /// swallowed here.
        /// </summary>
        private void xLoad(SqlConnection dbCon, TreeView TV)
        {
            try
            {
                string xValue = "";
                // Root nodes name tables, not timestamps, so there is nothing to load for them.
                // The table name is taken from the table node's Name (its key), not its Text.
                if (TV.SelectedNode == null || TV.SelectedNode.Level == 0) return;

                // A user node (level 1) has a root as its parent, so Parent.Parent is null and the
                // table is Parent.Name. A timestamp node (level 2) takes Parent.Parent.Name. For
                // example, a timestamp under user "U1" under "PTM_MinorUser" gives
                // "PTM_MinorUser".
                xValue = TV.SelectedNode.Parent.Parent != null ? TV.SelectedNode.Parent.Parent.Name : TV.SelectedNode.Parent.Name;
                // Matching is exact and case-sensitive against the node key, which PopTVPTM sets
                // equal to the table name.
                if (xValue == "PTM_MinorUser")
                    PopMinorUser(dbCon, TV);
                else if (xValue == "PTM_MyBookComposition")
                    PopMyBookComposition(dbCon, TV);
                else if (xValue == "PTM_MyBookIDC")
                    PopMyBookIDC(dbCon, TV);
                else if (xValue == "PTM_MyBookProject")
                    PopMyBookProject(dbCon, TV);
                else if (xValue == "PTM_MyBookResource")
                    PopMyBookResource(dbCon, TV);
                else if (xValue == "PTM_MyBookProcessor")
                    PopMyBookProcessor(dbCon, TV);
                else if (xValue == "PTM_MyBookSubset")
                    PopMyBookSubset(dbCon, TV);
                else if (xValue == "PTM_MyBookUnit")
                    PopMyBookUnit(dbCon, TV);
                else if (xValue == "PTM_SAPResMap")
                    PopSAPResMap(dbCon, TV);
            }
            catch { }
        }
        /// <summary>
        /// Shows the rows of xDel_PTM_MinorUser deleted at the selected timestamp. Row 0 holds
        /// thirteen column headers, and each record fills one row below it in the same column
        /// order.
        /// </summary>
        private void PopMinorUser(SqlConnection DBConn, TreeView TV)
        {
            try
            {
                int RowCount = 0;
                // BeginUpdate holds back redrawing while cells are written. EndUpdate sits outside
                // the try so it still runs after a swallowed exception, keeping the pair matched.
                this.SPSCDataViewer.Document.BeginUpdate();
                this.mWS.GetUsedRange().Clear();

                CellRange xFirstRow = mWS.Range.FromLTRB(0, 0, 13, 0);
                xFirstRow[0].Value = "xID";
                xFirstRow[1].Value = "xUserName";
                xFirstRow[2].Value = "xUserPWD";
                xFirstRow[3].Value = "xUserMob";
                xFirstRow[4].Value = "xUserEmail";
                xFirstRow[5].Value = "xCreationDate";
                xFirstRow[6].Value = "xDeleteDate";
                xFirstRow[7].Value = "xSeqNo";
                xFirstRow[8].Value = "xPhases";
                xFirstRow[9].Value = "MCName";
                xFirstRow[10].Value = "ServerName";
                xFirstRow[11].Value = "DelTimeStamp";
                xFirstRow[12].Value = "DelUserID";
                // Freezes the header row so it stays visible while the data rows scroll.
                this.mWS.FreezeRows(0);
                SqlCommand xSqlCmd = new SqlCommand("SELECT * FROM dbo.xDel_PTM_MinorUser WHERE DelTimeStamp = @DelTimeStamp", DBConn);
                xSqlCmd.CommandType = CommandType.Text;
                // Only the first 23 characters of the node text are used as the timestamp
                // parameter. Text shorter than that throws, the catch swallows it, and only the
                // header row is left.
                xSqlCmd.Parameters.AddWithValue("@DelTimeStamp", TV.SelectedNode.Text.Substring(0, 23));
                using (SqlDataReader xReader = xSqlCmd.ExecuteReader())
                {
                    while (xReader.Read())
                    {
                        // RowCount is raised before writing, so the first record lands on row 1
                        // under the header. The third record, for example, goes to row 3.
                        RowCount++;
                        CellRange xCRow = mWS.Range.FromLTRB(0, RowCount, 13, RowCount);
                        // Each value is written as text via ToString, so a database null shows as
                        // an empty cell.
                        xCRow[0].Value = xReader["xID"].ToString();
                        xCRow[1].Value = xReader["xUserName"].ToString();
                        xCRow[2].Value = xReader["xUserPWD"].ToString();
                        xCRow[3].Value = xReader["xUserMob"].ToString();
                        xCRow[4].Value = xReader["xUserEmail"].ToString();
                        xCRow[5].Value = xReader["xCreationDate"].ToString();
                        xCRow[6].Value = xReader["xDeleteDate"].ToString();
                        xCRow[7].Value = xReader["xSeqNo"].ToString();
                        xCRow[8].Value = xReader["xPhases"].ToString();
                        xCRow[9].Value = xReader["MCName"].ToString();
                        xCRow[10].Value = xReader["ServerName"].ToString();
                        xCRow[11].Value = xReader["DelTimeStamp"].ToString();
                        xCRow[12].Value = xReader["DelUserID"].ToString();
                    }
                }
            }
            catch { }
            this.SPSCDataViewer.Document.EndUpdate();
        }
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private IContainer components;
        /// <summary>
        /// Tab control whose pages xSetTabs removes and adds back.
        /// </summary>
        private TabControl TC;
        private TabPage tabResource;
        private TabPage tabComposition;
        private TreeView TVCompPRes;
        private Label label21;
        private TextBox txtCompWastage;
        private Label label22;
        private TextBox txtCompCoeff;
        private RadioButton rbtCompByPercent;
        private RadioButton rbtCompByQuantity;
        private Button btnCompDelPComp;
        private Button btnCompNewPComp;
        private Label lblCompQOrL;
        private TextBox txtCompQty;
        private Button btnCompMoveDown;
        private Button btnCompDelete;
        private Button btnCompMoveUp;
        private Button btnCompAdd;
        private Button btnCompReadFileVer;
        private Button btnCompWriteFileVer;
        private TabPage tabSS;
        private Button btnSSAddAll;
        private TreeView TVSSSS;
        private Button btnSSAdd;
        private Button btnSSExit;
        private Button btnSSMoveDown;
        private Button btnSSDel;
        private Button btnSSMoveUp;
        private Label label4;
        private Button btnSSDeleteSS;
        private Button btnSSAddSS;
        private TextBox txtSSName;
        private TreeView TVSSResources;
        private TabPage tabUnit;
        private TextBox txtUnitName;
        private Button btnUnitAdd;
        private Button btnUnitUpdate;
        private Button btnUnitExit;
        private Button btnUnitDelete;
        private Label label24;
        private TextBox txtUnitDesc;
        private Label label26;
        private TreeView TVUnit;
        private Button btnUnitReadFile;
        private Button btnUnitsWriteFile;
        private GroupBox GrBox;
        private Label lblCapacity;
        private TextBox txtNewResCapacity;
        private Label lblClubDist;
        private TextBox txtNewResClubDist;
        private Label label13;
        private Label label12;
        private TextBox txtNewResName;
        private Label label11;
        private TextBox txtNewResDesc;
        private TreeView TVNewRes;
        private Label label10;
        private Label label9;
        private TextBox txtNewResRate;
        private Label label8;
        private CheckBox chkNewResTimeDependent;
        private TextBox txtNewResCode;
        private Button btnNewResExit;
        private Button btnNewResDelete;
        private Button btnNewResMoveDown;
        private Button btnNewResMoveUp;
        private Button btnNewResUpdate;
        private Button btnNewResAddGrp;
        private TreeView TVNewUnits;
        private TabPage tabNew;
        private Label lblCompD;
        private TextBox txtCompD;
        private Label lblCompW;
        private TextBox txtCompW;
        private RadioButton rbtCompByLen;
        private Button btnCompCopyNewPComp;
        private Button btnUnitAddGr;
        private TabPage tabAltUnits;
        private TreeView TVAltUnit;
        private Button btnAUAdd;
        private Button btnAUUpDate;
        private Button btnAUDelete;
        private Button btnAUExit;
        private TextBox txtAUMF;
        private Label label16;
        private TreeView TVResAU;
        private Label label20;
        private CheckBox chkMTAcrossItems;
        private TabPage tabResCapacity;
        private Button btnResCapacityReadFile;
        private Button btnResCapacitySave;
        private TreeView TVResCapacity;
        private TextBox txtAddNewResAdvNotice;
        private Label label5;
        private Button btnNewResWriteFileAll;
        private SplitContainer SCResCapacity;
        private SplitContainer splitContainer18;
        private SpreadsheetControl SpScResCapacity;
        private TabPage tabBUMB;
        /// <summary>
        /// Tree of backup file names, rebuilt by PopTVBackUpFilesProject after each backup.
        /// </summary>
        private TreeView TVPrjSettingsFileMB;
        private Button btnRestoreMBData;
        /// <summary>
        /// Tree that xPopTVMBTables fills with its fixed eight table names.
        /// </summary>
        private TreeView TVTablesMB;
        private Button btnBUMB;
        private SplitContainer SCUnits;
        private TabPage tabVerticals;
        private SplitContainer splitContainer22;
        /// <summary>
        /// Version tree filled at load by MBProjects.xPopTV3, where the registry key chooses the
        /// selected node.
        /// </summary>
        private TreeView TVVer;
        private SplitContainer splitContainer28;
        private SplitContainer splitContainer30;
        private TabPage tabCompRates;
        private SplitContainer splitContainer33;
        private TabPage tabDataViewer;
        private SplitContainer splitContainer35;
        private Button btnDataViewerView;
        private SplitContainer splitContainer36;
        private TreeView TVDataViewer;
        /// <summary>
        /// Spreadsheet control whose document is held in one BeginUpdate/EndUpdate pair while
        /// PopMinorUser writes rows.
        /// </summary>
        private SpreadsheetControl SPSCDataViewer;
        private SplitContainer SCAltUnit;
        private SplitContainer splitContainer42;
        private SplitContainer SCBU;
        private SplitContainer splitContainer40;
        private Label label3;
        private Label label7;
        private SplitContainer SCSS1;
        private SplitContainer SCSS3;
        private Label label14;
        private SplitContainer SCSS4;
        private Label label15;
        private SplitContainer SCAddNew1;
        private SplitContainer SCAddNew2;
        /// <summary>
        /// Drive combo box. Load fills it with local drives and then shows the drive saved in the
        /// registry.
        /// </summary>
        private ComboBox CmbVerDrive;
        private Label label19;
        private Button btnNewAddResBrand;
        private Button btnNewResAddRes;
        private Button btnCompSingleReorder;
        private Label label17;
        private Label label34;
        private Label label35;
        private TabPage tabCompAna;
        private SplitContainer splitContainer3;
        private TreeView TVCompAnaRes;
        private Label label37;
        private DevExpress.XtraTreeList.TreeList TLCompAna;
        private SplitContainer SCRes1;
        private Button btnResDelSingle;
        private Button btnResSaveRate;
        private Button btnResDelGrp;
        private Button btnResWriteFile;
        private Button btnResDelSubGrp;
        private Button btnResReadFile;
        private SplitContainer splitContainer2;
        private SpreadsheetControl SpScRes;
        private TreeView treeView1;
        private TreeView TVCompCRes;
        private ComboBox cmbCompSearch;
        private Button btnCompDelAll;
        private TabPage tabCompFactors;
        private SplitContainer SCCompFactor1;
        private TreeView TVResFactorsRes;
        private Label label25;
        private SplitContainer SCCompFactor2;
        private Button btnResFactorSave;
        private Button btnResFactorReadFile;
        private SpreadsheetControl SpScResCompFactors;
        private SplitContainer splitContainer1;
        private Label label38;
        private Button btnCompUpDate;
        private Button btnResFactorWriteFile;
        private Label label36;
        private TabPage tabMerge;
        private SplitContainer splitContainer4;
        private TreeView TVMergeRes;
        private Label label39;
        private SplitContainer splitContainer5;
        private TreeView TVMergeDupRes;
        private Label label40;
        private Button btnMerge;
        private RadioButton rbtnDelView;
        private RadioButton rbtnView;
        private Button btnDelDataDelete;
        private TreeView TVCompRatesResGrp;
        private Label label41;
        private SpreadsheetControl SpScCompRates;
        private Button btnCompClearGarbage;
        private SplitContainer splitContainer6;
        private TreeView TVMerged;
        private Button btnCompCopy;
        private Button btnMergeClearList;
        private Button btnLoadMBDefault;
        private Button btnCompUpdateResRate;
        private TextBox txtCompResRate;
        private Button btnResFactorWriteFileAll;
        private Button btnResFactorReadFileAll;
        private Label label18;
        private TreeView TvResGrp;
        private Button btnResCapacityWriteFile;
        private SplitContainer splitContainer9;
        private Label label1;
        private SplitContainer splitContainer7;
        private Label label6;
        private Label label2;
        private SpreadsheetControl SpScComp;
        private Button btnCompUpDateCComp;
        private TabPage tabComp1;
        private SplitContainer splitContainer8;
        private TreeView TVCompModify;
        private Label label23;
        private SpreadsheetControl SpShCompModify;
        private SplitContainer splitContainer10;
        private Button btnCompModifySave;
        private Button btnCompModifyDirectAll;
        private TextBox txtCompRemark;
        private Label label27;
        private SplitContainer splitContainer12;
        private SplitContainer splitContainer11;
        private SplitContainer splitContainer13;

    }
}
