/*
 * Provides a tabbed Windows Forms editor for the current project's resources, units, alternative
 * units, rates and capacities, plus a CSV viewer sheet. Nearly every handler follows one pattern:
 * build a fresh SqlConnection from the project connection string, show the wait cursor, pass the
 * relevant tree views and input boxes to static helpers in Resources, Units or SSs, then close the
 * connection and restore the cursor in finally. Tree selections feed the helpers and also update
 * the shared mResID3/mResID6/mResID9 fields through SetResID369. On the rates tab, selecting a
 * node fills the spreadsheet, and save, CSV export and CSV import all work from that same node.
 * Bulk-destructive actions first open frmPTMSel_Confirmation and go ahead only when its returned
 * string equals GVar.PTM.Sel.Confirmation.
 */
using System;
using Microsoft.Data.SqlClient;
using System.Windows.Forms;
using CQBClasses;
using System.IO;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;

namespace DaldaDex
{
    public partial class frmResource : Form
    {
        /// <summary>
        /// Designer container for the form's components, handed to InitializeComponent.
        /// </summary>
        private System.ComponentModel.IContainer components;
        /// <summary>
        /// Tab control holding every page; frmResource_Load calls its SelectedIndexChanged handler
        /// once so the starting tab is set up before the user switches tabs.
        /// </summary>
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabRes;
        private System.Windows.Forms.TextBox txtResCode;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox txtResRate;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button btnResAdd;
        private System.Windows.Forms.Button btnResUpdate;
        private System.Windows.Forms.Button btnResMoveDown;
        /// <summary>
        /// Resource hierarchy tree. Node Level picks the helper: 0 is a resource group, and levels
        /// 1 to 3 map to the UpOrDown6, UpOrDown9 and UpOrDown12 helpers. Node Name carries the ID
        /// that is passed on.
        /// </summary>
        private System.Windows.Forms.TreeView TVResource;
        private System.Windows.Forms.Button btnResDelete;
        private System.Windows.Forms.Button btnResMoveUp;
        private System.Windows.Forms.TextBox txtResDesc;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox txtResName;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TabPage tabUnits;
        private System.Windows.Forms.TextBox txtUnitName;
        private System.Windows.Forms.Label label23;
        private System.Windows.Forms.Button btnUnitAdd;
        private System.Windows.Forms.Button btnUnitUpdate;
        private System.Windows.Forms.Button btnUnitExit;
        private System.Windows.Forms.Button btnUnitDelete;
        private System.Windows.Forms.Label label24;
        private System.Windows.Forms.TextBox txtUnitDesc;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.TabPage tabAltUnits;
        private System.Windows.Forms.TreeView TVResAU;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Button btnAUAdd;
        private System.Windows.Forms.Button btnAUUpDate;
        private System.Windows.Forms.Button btnAUDelete;
        private System.Windows.Forms.Button btnAUExit;
        private System.Windows.Forms.TextBox txtMF;
        private System.Windows.Forms.Label label11;
        /// <summary>
        /// One file dialog shared by every CSV import. Each import sets InitialDirectory and Filter
        /// again before showing it, because an earlier import can leave other values behind.
        /// </summary>
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.Button btnResDeleteAll;
        /// <summary>
        /// Tab removed from TC during load, so its controls exist but the user cannot reach them in
        /// this form.
        /// </summary>
        private System.Windows.Forms.TabPage tabSYRes;
        private System.Windows.Forms.Button btnSYResExit;
        private System.Windows.Forms.Button btnSYResDelAll;
        private System.Windows.Forms.Button btnSYResDelBySY;
        private System.Windows.Forms.Button btnSYResRead;
        private System.Windows.Forms.Button btnSYResWrite;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TreeView TVSYSelRes;
        private System.Windows.Forms.Button btnSYResAdd;
        private System.Windows.Forms.Button btnSYResDown;
        private System.Windows.Forms.Button btnSYResRemove;
        private System.Windows.Forms.Button btnSYResUp;
        private System.Windows.Forms.TreeView TVSYRes;
        private System.Windows.Forms.TreeView TVSY;
        private System.Windows.Forms.Button btnUnitWriteToFile;
        private System.Windows.Forms.Button btnUnitReadFromFile;
        /// <summary>
        /// Unit picker on the resource tab, filled at load by Units.xPopTV and passed to the
        /// resource add, update and double-click helpers.
        /// </summary>
        private System.Windows.Forms.TreeView TVResUnit;
        private System.Windows.Forms.TreeView TVUnitUnit;
        private System.Windows.Forms.Button btnUnitAddGr;
        /// <summary>
        /// Unit picker on the alternative-unit tab, filled at load and used with TVResAU and txtMF
        /// by the xAddAU, xUpDateAU and xPopInRevAU helpers.
        /// </summary>
        private System.Windows.Forms.TreeView TVAltUnit;
        private System.Windows.Forms.Button btnUnitFromMB;
        private System.Windows.Forms.TabPage tabCapacity;
        private System.Windows.Forms.Button btnResCapacityWriteFile;
        private System.Windows.Forms.Button btnResCapacityReadFile;
        private System.Windows.Forms.Button btnResCapacitySave;
        private System.Windows.Forms.TreeView TVResCapacity;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.SplitContainer SCUnits;
        private System.Windows.Forms.SplitContainer SCAltUnit1;
        private System.Windows.Forms.Label label30;
        private System.Windows.Forms.SplitContainer SCSYRes1;
        private System.Windows.Forms.SplitContainer SCSYRes2;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.SplitContainer SCRes1;
        private System.Windows.Forms.SplitContainer SCRes2;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.SplitContainer SCRC1;
        private System.Windows.Forms.SplitContainer SCRC2;
        private System.Windows.Forms.TabPage tabRates;
        private System.Windows.Forms.SplitContainer splitContainer11;
        /// <summary>
        /// Resource tree on the rates tab. Its selected node decides which rows SpScRate shows and
        /// which resource the CSV export names.
        /// </summary>
        private System.Windows.Forms.TreeView TVResRate;
        private System.Windows.Forms.Label label31;
        private System.Windows.Forms.SplitContainer splitContainer12;
        private System.Windows.Forms.Button btnResRateSave;
        private System.Windows.Forms.Button btnResRateWriteAll;
        private System.Windows.Forms.Button btnResRateReadAll;
        /// <summary>
        /// Rate spreadsheet. The AfterSelect handler fills it, xSaveRate saves its Document back to
        /// the database, and its context menu gains a "Save File" entry.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpScRate;
        private System.Windows.Forms.Button btnResSyncFromMB;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpScResCapacity;
        private System.Windows.Forms.SplitContainer splitContainer6;
        private System.Windows.Forms.SplitContainer splitContainer5;
        private System.Windows.Forms.SplitContainer splitContainer10;
        private System.Windows.Forms.TabPage tabResList;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.Button btnRWWrite;
        private System.Windows.Forms.Button btnRWRead;
        /// <summary>
        /// Sheet on the resource-list tab that btnRWRead_Click fills straight from a CSV file
        /// without touching the database.
        /// </summary>
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShRW;
        private System.Windows.Forms.TabPage tabTrans;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.TreeView TVTrTrRes;
        private System.Windows.Forms.SplitContainer splitContainer3;
        private System.Windows.Forms.TreeView TVTrRes;
        private System.Windows.Forms.Button btnResTrSave;
        private System.Windows.Forms.Button btnResTrExit;
        private System.Windows.Forms.Button btnResTrDelAll;
        private System.Windows.Forms.Button btnResTrRead;
        private System.Windows.Forms.Button btnResTrWrite;
        private System.Windows.Forms.Button btnResTrDel;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.SplitContainer splitContainer7;
        private System.Windows.Forms.SplitContainer splitContainer4;
        private System.Windows.Forms.Label label17;
        /// <summary>
        /// Group of round-off settings whose visibility follows chkResRoundOff.
        /// </summary>
        private System.Windows.Forms.GroupBox GrBox;
        private System.Windows.Forms.CheckBox chkResMTAcrossItems;
        private System.Windows.Forms.TextBox txtResClubDist;
        private System.Windows.Forms.Label lblClubDist;
        private System.Windows.Forms.TextBox txtResCapacity;
        private System.Windows.Forms.Label lblCapacity;
        private System.Windows.Forms.TextBox txtResAdvNoticeDays;
        private System.Windows.Forms.CheckBox chkResRoundOff;
        private System.Windows.Forms.Label label15;

        /// <summary>
        /// Status-bar item set passed to both CreateStatusBarManager calls in LoadBarManager, so
        /// the rate and capacity sheets show the same items.
        /// </summary>
        private const SpreadsheetStatusBarItems StatusBarVisibilityItems = (SpreadsheetStatusBarItems)1023;

        /// <summary>
        /// Shared resource IDs that SetResID369 updates from the selected tree node. The defaults
        /// are 3, 6 and 9 characters long, one three-character block per tree level, as their names
        /// suggest.
        /// </summary>
        private string mResID3 = "101";
        private string mResID6 = "101101";
        private string mResID9 = "101101101";
        private string mComp = "";

        public frmResource()
        {
            // Creates and lays out every designer control; nothing else in the form may touch a
            // control before this runs.
            InitializeComponent();
        }

        /// <summary>
        /// Prepares the form once it is shown. The order is: control setup, a forced tab-change
        /// pass for the starting tab, both unit pickers, the window title with the project name,
        /// then status bars. An exception at any step ends the remaining steps.
        /// </summary>
        private void frmResource_Load(object sender, EventArgs e)
        {
            try
            {
                xSetControls();
                // Called directly with the Load arguments, because SelectedIndexChanged does not
                // fire for the tab that is already selected at startup.
                TC_SelectedIndexChanged(sender, e);

                Units.xPopTV(TVResUnit);
                Units.xPopTV(TVAltUnit);
                this.Text = "Resources ( " + CQBClasses.GVar.PTM.Prj.Name + " )";

                // The Contains check keeps Remove from being asked for a tab that is no longer in
                // the collection.
                if(TC.TabPages.Contains(tabSYRes))
                {
                    TC.TabPages.Remove(tabSYRes);
                }

                LoadBarManager();
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Attaches a status bar to each of the two spreadsheets. Setting BarManager.Form to the
        /// tab page makes that page host the bar beside its own sheet.
        /// </summary>
        private void LoadBarManager()
        {
            try
            {
                var BarManager = SpScRate.CreateStatusBarManager(StatusBarVisibilityItems);
                BarManager.Form = tabRates;

                // Reuses the variable for the second manager. The first one stays attached to
                // tabRates because its Form is already set.
                BarManager = SpScResCapacity.CreateStatusBarManager(StatusBarVisibilityItems);
                BarManager.Form = tabCapacity;
            }
            catch
            {

            }
        }

        #region Button Click 
        /// <summary>
        /// Adds a resource under the selected tree node using the values in the resource input
        /// boxes. Without a selection the user is asked to pick a group, and no connection is
        /// opened.
        /// </summary>
        public void btnResAdd_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVResource.SelectedNode == null)
                {
                    MessageBox.Show("Select Resource Group");
                    return;
                }

                // Opened only after the selection check, so the early return never opens a
                // connection. Close in finally is harmless on a connection that was never opened.
                cnn.Open();

                Resources.xAddClick(cnn, TVResource, txtResCode, txtResName, txtResDesc,
                                    txtResRate, TVResUnit, chkResRoundOff,
                                    txtResCapacity, txtResClubDist, chkResMTAcrossItems, txtResAdvNoticeDays);
            }
            catch (Exception Ex)
            {

            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the input-box values to the selected resource through Resources.xUpdateClick. With
        /// nothing selected it returns without a message.
        /// </summary>
        public void btnResUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVResource.SelectedNode == null)
                {
                    return;
                }

                cnn.Open();
                Resources.xUpdateClick(cnn, TVResource, txtResCode, txtResName, txtResDesc,
                                       txtResRate, TVResUnit,chkResRoundOff,
                                       txtResCapacity, txtResClubDist, chkResMTAcrossItems, txtResAdvNoticeDays);
                // This return leaves the try block, so finally still closes the connection and
                // resets the cursor.
                return;
            }
            catch (Exception Ex)
            {

            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Moves the selected node up among its siblings. The node's depth picks the helper: Level
        /// 3 uses UpOrDown12, 2 uses UpOrDown9, 1 uses UpOrDown6. No branch matches a Level 0
        /// group, so groups are not moved.
        /// </summary>
        private void btnResMoveUp_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVResource.SelectedNode == null)
                {
                    return;
                }

                cnn.Open();
                // These are separate if statements, not else-if, and each one reads
                // TVResource.SelectedNode again at the moment it is tested.
                if (TVResource.SelectedNode.Level == 3)
                {
                    Resources.UpOrDown12(cnn, TVResource, true);
                }
                if (TVResource.SelectedNode.Level == 2)
                {
                    Resources.UpOrDown9(cnn, TVResource, true);
                }
                if (TVResource.SelectedNode.Level == 1)
                {
                    Resources.UpOrDown6(cnn, TVResource, true);
                }
            }
            catch (Exception Ex)
            {

            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Mirror of btnResMoveUp_Click. Passing false instead of true makes the same level-matched
        /// helpers move the node down.
        /// </summary>
        private void btnResMoveDown_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVResource.SelectedNode == null)
                {
                    return;
                }

                cnn.Open();
                if (TVResource.SelectedNode.Level == 3)
                {
                    Resources.UpOrDown12(cnn, TVResource, false);
                }
                if (TVResource.SelectedNode.Level == 2)
                {
                    Resources.UpOrDown9(cnn, TVResource, false);
                }
                if (TVResource.SelectedNode.Level == 1)
                {
                    Resources.UpOrDown6(cnn, TVResource, false);
                }
            }
            catch (Exception Ex)
            {

            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes the selected resource only if the user answers Yes and
        /// Resources.xCheckDependency reports no references to the node's ID. It then deletes the
        /// resource row and the SSs entries whose member type is "Resource" for the same ID.
        /// </summary>
        public void btnResDelete_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVResource.SelectedNode == null)
                {
                    return;
                }

                // Checking No rather than testing for Yes is enough here, because a YesNo box can
                // only return those two results.
                if (MessageBox.Show("You are deleting Resource master record. Are you sure ?",
                                CQBClasses.GVar.PTM.Prj.Caption,
                                MessageBoxButtons.YesNo,
                                MessageBoxIcon.Warning) == DialogResult.No)
                {
                    return;
                }

                if (Resources.xCheckDependency(TVResource.SelectedNode.Name) == true)
                {
                    MessageBox.Show("This Resource has been reffered. Can not delete the Resource.",
                                    CQBClasses.GVar.PTM.Prj.Caption,
                                    MessageBoxButtons.OK,
                                    MessageBoxIcon.Error);
                    return;
                }

                // The ID is captured before xDelete runs, because xDelete receives the tree
                // itself. SSs.xDel_ByMemberID then gets the ID that was confirmed and checked,
                // whatever xDelete does to the selection.
                string RsID = TVResource.SelectedNode.Name;

                cnn.Open();
                Resources.xDelete(cnn, TVResource);
                SSs.xDel_ByMemberID(cnn, "Resource", RsID);
            }
            catch (Exception Ex)
            {

            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        private void btnResExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception Ex)
            {

            }
        }

        /// <summary>
        /// Deletes every resource in the selected top-level group, then reloads TVResource with the
        /// "B" option. Only a Level 0 node is accepted.
        /// </summary>
        private void btnResDeleteAll_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                string RG = "";

                if (TVResource.SelectedNode == null || TVResource.SelectedNode.Level!=0)
                {
                    MessageBox.Show("Select Resource Group");
                    return;
                }


                string msg = "All Existing Resource Group Data Will Be Deleted";
                // This literal never reaches the comparison. C# requires the constructor to assign
                // its out argument, so the check below tests whatever value the constructor
                // stored.
                string resp = "ResourceGroup";
                frmPTMSel_Confirmation Conf = new frmPTMSel_Confirmation(msg, out resp);
                // The dialog is modal, so the flow stops here until the user closes it. Dispose
                // then releases it because it is not reused.
                Conf.ShowDialog();
                Conf.Dispose();

                if (resp != CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    return;
                }


                // The group ID is the first three characters of the node name. For example, a
                // group node named "101" yields "101". A name shorter than three characters
                // throws, which ends the handler before the connection opens.
                RG = TVResource.SelectedNode.Name.Substring(0, 3);

                cnn.Open();
                Resources.xDeleteAll(cnn, RG);
                Resources.RPopTVSelected(TVResource, "B");

            }
            catch (Exception Ex)
            {

            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Runs Resources.ReOrderSeqNo on the project database. It needs no selection and asks for
        /// no confirmation.
        /// </summary>
        private void btnResReOrder_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                cnn.Open();
                Resources.ReOrderSeqNo(cnn);
            }
            catch (Exception Ex)
            {

            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces the project's resource data with data from the MB database after a confirmation
        /// dialog. It holds two connections, one per database, and both are closed in finally.
        /// Unlike most handlers here, it reports a failure to the user.
        /// </summary>
        private void btnResSyncFromMB_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            SqlConnection cnMB = new SqlConnection(CQBClasses.GVar.ConnString.MB);
            try
            {
                string msg = "Sync MB - All Existing Data Will Be Deleted /n If you have DPR data, compositions etc. /n Do not execute this step.";
                string resp = "SyncMB";
                frmPTMSel_Confirmation Conf = new frmPTMSel_Confirmation(msg, out resp);
                Conf.ShowDialog();
                Conf.Dispose();

                // On confirmation an extra notice is shown before any connection opens. Any other
                // reply returns with both connections still unopened.
                if (resp == CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    MessageBox.Show("All Existing Data Will Be Deleted");
                }
                else
                {
                    return;
                }

                cnn.Open();
                cnMB.Open();
                ResSyncWithMB.SyncFromMB(cnn, cnMB);

                // Rebuilds the resource tree from the database so it reflects the synced data.
                Resources.RPopTVSelected(TVResource, "B");
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }

            finally
            {
                cnn.Close();
                cnMB.Close();

                Cursor = Cursors.Default;
            }
        }

        private void chkTimeDependent_Click(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Keeps the shared resource-ID fields in step with the selection in TVSYRes.
        /// </summary>
        private void TVSYRes_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                SetResID369(TVSYRes);
            }
            catch (Exception Ex)
            {

            }
        }

        /// <summary>
        /// Copies the double-clicked resource into the edit boxes, unit picker and capacity
        /// controls, then updates the shared resource-ID fields from the same tree.
        /// </summary>
        private void TVResource_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                Resources.xPopInRev(TVResource, txtResCode, txtResName, txtResDesc,
                    TVResUnit, txtResRate, chkResRoundOff,
                    txtResCapacity, txtResClubDist, chkResMTAcrossItems, txtResAdvNoticeDays);

                SetResID369(TVResource);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Shows the round-off group only while round-off is checked, so its inputs are hidden when
        /// they do not apply.
        /// </summary>
        private void chkResRoundOff_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                GrBox.Visible = chkResRoundOff.Checked;
            }
            catch
            {
            }
        }

        /// <summary>
        /// Fills the rate sheet for the selected node. A level-0 node loads by its own
        /// three-character ID. Levels 1 and 2 both load by a level-1 ID: the node's own name at
        /// level 1, or its parent's at level 2. Selecting any level-2 node therefore shows the same
        /// sheet as its parent.
        /// </summary>
        private void TVResRate_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                if (TVResRate.SelectedNode == null)
                {
                    return;
                }

                // "-" stays as the ID only for nodes deeper than level 2. No loader runs for
                // those, and only SetResID369 is called.
                string RsID = "-";

                // At level 0 xPopWSForRateByResID3 clears the sheet's used range before it fills it.
                if (TVResRate.SelectedNode.Level == 0)
                {
                    RsID = TVResRate.SelectedNode.Name;
                    Resources.xPopWSForRateByResID3(SpScRate.Document, RsID);
                }
                else if (TVResRate.SelectedNode.Level == 1)
                {
                    RsID = TVResRate.SelectedNode.Name;
                    // Levels 1 and 2 clear the active worksheet here, before the fill, so rows
                    // from an earlier, larger selection do not remain below the new data.
                    SpScRate.ActiveWorksheet.Cells.Clear();
                    Resources.xPopWSForRateByResID6(SpScRate.Document, RsID);
                }
                else if (TVResRate.SelectedNode.Level == 2)
                {
                    RsID = TVResRate.SelectedNode.Parent.Name;
                    SpScRate.ActiveWorksheet.Cells.Clear();
                    Resources.xPopWSForRateByResID6(SpScRate.Document, RsID);
                }

                SetResID369(TVResRate);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Exports rates for the selected node's resource to a new CSV in the data folder. It
        /// resolves the ID with the same level rules as TVResRate_AfterSelect. For a resource named
        /// Crane the file is DataFile + "\Rate - Crane-" plus a 14-digit timestamp + ".csv".
        /// </summary>
        private void btnResRateWriteAll_Click(object sender, EventArgs e)
        {
            try
            {
                if (TVResRate.SelectedNode == null)
                {
                    return;
                }

                string RsID = "-";

                if (TVResRate.SelectedNode.Level == 0)
                {
                    RsID = TVResRate.SelectedNode.Name;
                }
                else if (TVResRate.SelectedNode.Level == 1)
                {
                    RsID = TVResRate.SelectedNode.Name;
                }
                else if (TVResRate.SelectedNode.Level == 2)
                {
                    RsID = TVResRate.SelectedNode.Parent.Name;
                }

                string r = GVar.Path.DataFile + "\\Rate - " +
                           Resources.xGetNameFromID(RsID) + "-" +
                           DateTime.Now.ToString("yyyyMMddHHmmss") + ".csv";

                // The backup runs before the new file is written, under the same "Rate - name"
                // prefix without the timestamp.
                BCFunctions.BackUpFiles("Rate - " + Resources.xGetNameFromID(RsID));

                Resources.RWriteToFileForRate(r, RsID, true); 
            }
            catch(Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }

        /// <summary>
        /// Imports rates from a CSV the user picks, replacing rates for all resources after
        /// confirmation, then reloads the sheet. The connection opens only after the file check and
        /// the confirmation pass.
        /// </summary>
        private void btnResRateReadAll_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {                
                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";

                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                string r = mOpenFile.FileName;
                // The wait cursor is set only after the file dialog closes, so the dialog is shown
                // with the normal cursor.
                Cursor = Cursors.WaitCursor;

                // Guards against a path that disappeared between picking and reading, so no
                // confirmation is shown and nothing is deleted for a missing file.
                if (!File.Exists(r))
                {
                    MessageBox.Show("File Not Found : " + r);
                    return;
                }


                string msg = "Rate of All Resources Will Be Deleted";
                string resp = "AllResourceRate";
                frmPTMSel_Confirmation Conf = new frmPTMSel_Confirmation(msg, out resp);
                Conf.ShowDialog();
                Conf.Dispose();

                if (resp != CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    return;
                }

                cnn.Open();

                Resources.RReadFileForRate(cnn, r);

                // Rebuilds the sheet from the imported data by calling the selection handler
                // directly. With no node selected, that handler returns at once and the sheet is
                // left as it was.
                TVResRate_AfterSelect(sender, new TreeViewEventArgs(TVResRate.SelectedNode));
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Saves the edited rate sheet through Resources.xSaveRate, which works from the sheet's
        /// Document. The ID resolved above is not passed to that call.
        /// </summary>
        private void btnResRateSave_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                string RsID = "-";

                if (TVResRate.SelectedNode.Level == 0)
                {
                    RsID = TVResRate.SelectedNode.Name;
                }
                else if (TVResRate.SelectedNode.Level == 1)
                {
                    RsID = TVResRate.SelectedNode.Name;
                }
                else if (TVResRate.SelectedNode.Level == 2)
                {
                    RsID = TVResRate.SelectedNode.Parent.Name;
                }

                cnn.Open();

                Resources.xSaveRate(cnn, SpScRate.Document);
            }
            catch (Exception Ex)
            {

            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Adds a "Save File" entry to the rate sheet's context menu each time the menu opens. The
        /// entry runs SpScRate_ClickHandler.
        /// </summary>
        private void SpScRate_PopupMenuShowing(object sender, PopupMenuShowingEventArgs e)
        {
            try
            {

                DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem BtnExit = 
                    new DevExpress.XtraSpreadsheet.Menu.SpreadsheetMenuItem("Save File", SpScRate_ClickHandler);
                e.Menu.Items.Add(BtnExit);
            }
            catch
            {
            }
        }

        /// <summary>
        /// Backs up earlier "ResourceRate_" files, saves the rate sheet as an .xls with a timestamp
        /// that includes hundredths of a second, then opens that file.
        /// </summary>
        public void SpScRate_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles("ResourceRate_");
                string fileName  = GVar.Path.DataFile + "ResourceRate_" +
                    DateTime.Now.ToString("yyyyMMddHHmmssff") + ".xls";
                SpScRate.Document.SaveDocument(fileName);

                // UseShellExecute is set to true so the operating system opens the .xls with its
                // associated application. Without it, modern .NET would try to run the file as an
                // executable.
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(fileName) { UseShellExecute = true });
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds a unit under the selection in TVUnitUnit through Units.xAddClick6, using the name
        /// and description boxes.
        /// </summary>
        private void btnUnitAdd_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                cnn.Open();
                Units.xAddClick6(cnn, TVUnitUnit, txtUnitName, txtUnitDesc);
            }
            catch (Exception Ex)
            {

            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Writes the name and description boxes back to the unit selected in TVUnitUnit.
        /// </summary>
        private void btnUnitUpdate_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                cnn.Open();
                Units.xUpdateClick(cnn, TVUnitUnit, txtUnitName, txtUnitDesc);
            }
            catch (Exception Ex)
            {
            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes the selected unit after a Yes/No prompt. With nothing selected, neither the
        /// prompt nor the connection is used.
        /// </summary>
        private void btnUnitDelete_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVUnitUnit.SelectedNode == null)
                {
                    return;
                }

                if (MessageBox.Show("Are You Sure You Want to Delete ? ", "", MessageBoxButtons.YesNo) ==
                    DialogResult.No)
                {
                    return;
                }

                cnn.Open();
                Units.xDeleteClick(cnn, TVUnitUnit);
            }
            catch (Exception Ex)
            {

            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Replaces all units with the contents of a chosen CSV after confirmation, then refreshes
        /// TVUnitUnit. Unlike the rate import, the connection opens before the file dialog and
        /// stays open while both dialogs are shown.
        /// </summary>
        private void btnUnitReadFromFile_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                cnn.Open();

                mOpenFile.InitialDirectory = CQBClasses.GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";

                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }
                string rfName = mOpenFile.FileName;

                string msg = "All Units Will Be Deleted";
                string resp = "DeleteAllUnit";
                frmPTMSel_Confirmation Conf = new frmPTMSel_Confirmation(msg, out resp);
                Conf.ShowDialog();
                Conf.Dispose();

                if (resp != CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    return;
                }

                Cursor = Cursors.WaitCursor;
                // The unit tree is repopulated only after a successful read, so the display
                // reflects the new units.
                Units.xReadFromFile(cnn, rfName);
                Units.xPopTV(TVUnitUnit);
            }
            catch (Exception Ex)
            {

            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Backs up files with the "202_" prefix, then writes the units out through
        /// Units.xWriteToFile. No connection is opened here.
        /// </summary>
        private void btnUnitWriteToFile_Click(object sender, EventArgs e)
        {
            try
            {
                BCFunctions.BackUpFiles("202_");
                Units.xWriteToFile(true);
            }
            catch (Exception Ex)
            {

            }
        }

        /// <summary>
        /// Adds a unit through Units.xAddClick3 rather than xAddClick6. The two calls differ only
        /// in which helper receives the same tree and input boxes.
        /// </summary>
        private void btnUnitAddGr_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                cnn.Open();
                Units.xAddClick3(cnn, TVUnitUnit, txtUnitName, txtUnitDesc);
            }
            catch (Exception Ex)
            {

            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Loads default units through Units.xLoadDefault with the project connection.
        /// </summary>
        private void btnUnitFromMB_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                cnn.Open();
                Units.xLoadDefault(true, cnn);
            }
            catch (Exception Ex)
            {

            }
            // Close sits after the try rather than in finally. It still runs on both paths because
            // the catch does not rethrow.
            cnn.Close();
        }

        private void btnUnitExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception Ex)
            {

            }
        }

        /// <summary>
        /// Copies the double-clicked unit's name and description into the edit boxes, ready for
        /// btnUnitUpdate_Click.
        /// </summary>
        private void TVUnitUnit_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            try
            {
                Units.xPopInRev(TVUnitUnit, txtUnitName, txtUnitDesc);
            }
            catch (Exception Ex)
            {

            }
        }

        private void btnAUExit_Click(object sender, EventArgs e)
        {
            try
            {
                Close();
            }
            catch (Exception Ex)
            {

            }
        }

        /// <summary>
        /// Adds an alternative unit for the resource selected in TVResAU, using the unit picked in
        /// TVAltUnit and the factor typed in txtMF.
        /// </summary>
        private void btnAUAdd_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                cnn.Open();
                Resources.xAddAU(cnn, TVResAU, TVAltUnit, txtMF);
            }
            catch (Exception Ex)
            {

            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Shows the selected resource's alternative-unit data in TVAltUnit and txtMF, then updates
        /// the shared resource-ID fields.
        /// </summary>
        private void TVResAU_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                Resources.xPopInRevAU(TVResAU, TVAltUnit, txtMF);
                SetResID369(TVResAU);
            }
            catch (Exception Ex)
            {
            }
        }

        /// <summary>
        /// Saves changes to the alternative unit from TVAltUnit and txtMF for the resource selected
        /// in TVResAU.
        /// </summary>
        private void btnAUUpDate_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                cnn.Open();
                Resources.xUpDateAU(cnn, TVResAU, TVAltUnit, txtMF);
            }
            catch (Exception Ex)
            {

            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes through Resources.xDeleteAU for the node selected in TVResAU. It requires a
        /// selection and a confirmation that matches GVar.PTM.Sel.Confirmation.
        /// </summary>
        private void btnAUDelete_Click(object sender, EventArgs e)
        {
            SqlConnection cnn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVResAU.SelectedNode == null)
                {
                    return;
                }


                string msg = "All Alternative Units Will Be Deleted";
                string resp = "DeleteAllAltUnit";
                frmPTMSel_Confirmation Conf = new frmPTMSel_Confirmation(msg, out resp);
                Conf.ShowDialog();
                Conf.Dispose();

                if (resp != CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    return;
                }


                cnn.Open();
                Resources.xDeleteAU(cnn, TVResAU);
            }
            catch (Exception Ex)
            {

            }

            finally
            {
                cnn.Close();

                Cursor = Cursors.Default;
            }
        }
        #endregion Button Click 

        #region








        #endregion








        /// <summary>
        /// Loads a chosen CSV into the SpShRW sheet for viewing. No database connection is
        /// involved, and finally resets the cursor whether or not the read succeeds.
        /// </summary>
        private void btnRWRead_Click(object sender, EventArgs e)
        {
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "CSV Files (*.CSV) | *.CSV";

                if (mOpenFile.ShowDialog() == DialogResult.Cancel)
                {
                    return;
                }

                string rfName = mOpenFile.FileName;

                // Set after the dialog closes, so the wait cursor covers only the file read.
                Cursor = Cursors.WaitCursor;

                {
                    Resources.xReadFileSh(rfName, SpShRW);
                }
            }
            catch { }
            finally
            {
                Cursor = Cursors.Default;
            }
        }


        private void txtResCapacity_TextChanged(object sender, EventArgs e)
        {

        }

        private void txtResAdvNoticeDays_TextChanged(object sender, EventArgs e)
        {

        }




    }
}
