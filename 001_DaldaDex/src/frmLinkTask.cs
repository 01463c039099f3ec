/*
 * Runs the task-link editor, where a task gets links to parent tasks or to a date, and each link
 * has a style and a lead/lag. The tree tab works through three lists: TVTask holds the tasks and
 * their links, lstStyle the link styles, and TVPTasks the possible parents (a calendar takes their
 * place for date styles). Those choices go to TasksP to add, update or delete links. The grid tab
 * takes the link from the active rows of two spreadsheets filled for the current workfront and
 * item. Both tabs share gCur (current workfront and item ids) and GVar.Misc flags, and they keep
 * the last style and lead/lag per user in the registry. Menus export, import or delete links as
 * CSV for a chosen scope.
 */
using System;
using System.Windows.Forms;

using Microsoft.Data.SqlClient;


using CQBClasses;
using DevExpress.Spreadsheet;

namespace DaldaDex
{
    public partial class frmLinkTask : Form
    {
        #region <<< Variables

        #endregion

        #region <<< Forms Functions >>>> 

        /// <summary>
        /// Leaves mType and the mV fields empty, so Load preselects no node and the tree opens with
        /// its default selection.
        /// </summary>
        public frmLinkTask()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Stores the caller's context for Load; xType picks how mV2 and mV3 are read as node keys,
        /// and mV1 and mV4 are kept but not read in this file.
        /// </summary>
        public frmLinkTask(string xType, string xV1, string xV2, string xV3, string xV4)
        {
            InitializeComponent();
            mType = xType;
            mV1 = xV1;
            mV2 = xV2;
            mV3 = xV3;
            mV4 = xV4;
        }

        #endregion

        #region <<< Form Events >>>

        /// <summary>
        /// Fills the form in a fixed order: lock the controls by role, fill the task and parent
        /// trees and the style list, then select the node named by the constructor context and fill
        /// the style and delay for that node.
        /// </summary>
        private void frmLinkTask_Load(object sender, EventArgs e)
        {
            try
            {
                // Runs first so a SITESTAFF user never sees the editing panels enabled, even for a
                // moment.
                xSetControls();

                TasksP.xPopTVTaskLink2FromToCH(TVTask);
                TasksP.PopTVByWF(TVPTasks);
                this.Text = GVar.PTM.Prj.Caption + ":" + GVar.Version + ":" + GVar.PTM.Prj.Name;
                PTMFunctions.xPopLinkStyle(lstStyle);
                // For a link, mV2 is the key of a root task node and mV3 the key of a link node
                // under it; a key that is not found gives a null node, the exception ends the
                // handler, and the labels below stay unset.
                if( mType == "LinkLine" || mType == "LinkCircle")
                {
                    CQBClasses.Task mTask = TasksP.xGetByIDP(mV2);
                    // The current workfront, item and phase are switched to the task's own, so the
                    // rebuilt tree below contains that task.
                    if( mTask != null)
                    {
                        gCur.WFID9 = mTask.xWFID9;
                        gCur.ItemID9 = mTask.xItemID;
                        gCur.PhSelID = mTask.xPhaseID;
                    }
                    // Rebuilt after gCur changes; the fill at the top of the method used the old
                    // workfront and item, and there mV2 might not exist.
                    TasksP.xPopTVTaskLink2FromToCH(TVTask);
                    TVTask.Nodes[mV2].Expand();
                    TVTask.SelectedNode = TVTask.Nodes[mV2].Nodes[mV3];
                }
                else if( mType == "TaskLine")
                {
                    // For a task, mV2 alone is the key of the root node to select.
                    TVTask.SelectedNode = TVTask.Nodes[mV2];
                }
               
                lblWF.Text = "WF : " + WorkFronts.xGetNameFromID(gCur.WFID9);
                lblItem.Text = "Items : " + Resources.xGetNameFromID(gCur.ItemID9);
                // Fills the style list and delay box from the node that is now selected, so the
                // form opens showing that link's settings.
                TasksP.xPopInRevTaskLink(TVTask, lstStyle, txtDelayDays);
            }
            catch
            {
            }
        }
        /// <summary>
        /// Makes the form read-only for SITESTAFF: it disables the Add/Delete/Delete All buttons
        /// and the workfront and item labels, the update panel, the grid-tab buttons and the whole
        /// menu strip. The trees and style list stay enabled, so such users can still browse links.
        /// </summary>
        private void xSetControls()
        {
            try
            {
                if( GVar.ConnString.UserRole == "SITESTAFF")
                {
                    SCLink1.Panel1.Enabled = false;
                    SCLink4.Panel2.Enabled = false;
                    SCDGV4.Panel2.Enabled = false;
                    mnuStrip.Enabled = false;
                }
  
            }
            catch
            {
                // Do Nothing  
            }
        }

        /// <summary>
        /// Each tab switch reloads the labels from gCur and restores the style and lead/lag stored
        /// at the last Add on that tab. The registry keys are TVLeadLag/TVLinkStyle for the tree
        /// tab and GVLeadLag/GVLinkStyle for the grid tab.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if( TC.SelectedTab == tabTreeView)
                {
                    lblWF.Text = WorkFronts.xGetNameFromID(gCur.WFID9);
                    lblItem.Text = Resources.xGetNameFromID(gCur.ItemID9);

                    // GetValue falls back to "" when the key was never written, so ToString gets a
                    // value even before the first Add.
                    string xTVDelay = System.Windows.Forms.Application.UserAppDataRegistry.GetValue("TVLeadLag", "").ToString();
                    string xTVStyle = System.Windows.Forms.Application.UserAppDataRegistry.GetValue("TVLinkStyle", "").ToString();

                    // Setting the ListBox Text selects the item with the same text, which raises
                    // lstStyle_SelectedIndexChanged and shows either the calendar or the parent
                    // tree; an empty or unknown style selects nothing.
                    lstStyle.Text = xTVStyle;
                    txtDelayDays.Text = xTVDelay;
                }
                else if( TC.SelectedTab == tabGridView)
                {
                    lblGVWF.Text = WorkFronts.xGetNameFromID(gCur.WFID9);
                    lblGVItem.Text = Resources.xGetNameFromID(gCur.ItemID9);
                    // The style tree is rebuilt before the saved style is looked up, so the key
                    // search below runs against current nodes.
                    PTMFunctions.xPopTVLinkStyle(TVLinkStyles);
               
                    string xGVDelay = System.Windows.Forms.Application.UserAppDataRegistry.GetValue("GVLeadLag", "").ToString();
                    string xGVStyle = System.Windows.Forms.Application.UserAppDataRegistry.GetValue("GVLinkStyle", "").ToString();

                    // The Nodes indexer searches by node key; with no match it returns null, which
                    // leaves no style selected and makes btnGVAdd return early.
                    TVLinkStyles.SelectedNode = TVLinkStyles.Nodes[xGVStyle];
                    txtGVLeadLag.Text = xGVDelay;

                    // The same call fills both sheets: true fills the task sheet and false the
                    // predecessor sheet, and btnGVAdd reads column 0 of each.
                    TasksP.xPopWBByCurWFItemSS(SpShChild.Document, true);
                    TasksP.xPopWBByCurWFItemSS(SpShParent.Document, false);
                }
            }

            catch
            {
            }
        }

        /// <summary>
        /// Each selection in TVTask refreshes the style, the delay or date, the parent tree and the
        /// calendar for that node in one TasksP call.
        /// </summary>
        private void TVTask_AfterSelect(object sender, TreeViewEventArgs e)
        {
            try
            {
                TasksP.xPopInRevTaskLink2(TVTask, lstStyle, txtDelayDays, TVPTasks, xCalender );
            }
            catch
            {
            }
        }
        private void btnExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Adds one link to the selected task; the wait cursor is restored in finally even on the
        /// early return or an exception.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if( TVTask.SelectedNode == null ) return;
                if( TVTask.SelectedNode.Level == 0) {string xParentID = TVTask.SelectedNode.Name; }
                if (TVTask.SelectedNode.Level == 1) { string xParentID = TVTask.SelectedNode.Parent.Name; }
                
                // Date styles pass the calendar to TasksP and other styles pass the parent tree,
                // matching the control that lstStyle_SelectedIndexChanged made visible.
                if( lstStyle.Text == "Date-Start" || lstStyle.Text == "Date-End")
                {
                    TasksP.xAddDateLink(TVTask, lstStyle, xCalender);
                }
                else
                {
                    TasksP.xAddNodeLink(TVTask, lstStyle, txtDelayDays, TVPTasks);
                }

                
                // Marked dirty and stored only after the add returns without an exception, so a
                // failed add leaves the saved style and lead/lag unchanged.
                GVar.Misc.IsDirty = true;
                // Stored per user so the next tab switch back to the tree tab shows the same style
                // and delay.
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue("TVLeadLag", txtDelayDays.Text);
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue("TVLinkStyle", lstStyle.Text);
            }
            catch
            {
                // Do Nothing 
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// The connection is created here and passed in open, so TasksP works on the connection
        /// this handler closes in finally.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            SqlConnection SConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // Set before Open, so the project counts as changed even when the connection or
                // the delete fails.
                CQBClasses.GVar.Misc.IsDirty = true;
                SConn.Open();

                
                TasksP.xDeleteTaskLinkClick(SConn, TVTask, lblParam, lstStyle, txtDelayDays);
               
            }
            catch
            {
                // Do Nothing 
            }
            finally
            {
                // Close is also reached when Open failed, and SqlConnection.Close on a connection
                // that is not open does not throw.
                SConn.Close();
                this.Cursor = Cursors.Default;
            }
               
        }

        /// <summary>
        /// Only non-date styles reach xUpdateNodeLink, which takes the parent from TVPTasks and the
        /// days from txtDelayDays.
        /// </summary>
        private void btnUpdate_Click(object sender, EventArgs e)
        {
            try
            {
                CQBClasses.GVar.Misc.IsDirty = true;
                if( lstStyle.Text == "Date-Start" || lstStyle.Text == "Date-End")
                {

                }
                else
                {
                    TasksP.xUpdateNodeLink(TVTask, lstStyle, txtDelayDays,TVPTasks);
                }
            }
            catch
            {
                // Do Nothing 
            }
        }
        /// <summary>
        /// One owner-draw handler serves TVTask, TVPTasks and TVLinkStyles, so the three trees
        /// render their nodes the same way.
        /// </summary>
        private void TV_DrawNode(object sender, System.Windows.Forms.DrawTreeNodeEventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.TVDrawNode(sender, e);
            }
            catch
            {
                // Do Nothing
            }
        }

        /// <summary>
        /// Hides the calendar once a day is picked and writes it into the delay box in dd.MM.yyyy
        /// form: day and month padded to two digits, a four-digit year, dots between.
        /// </summary>
        private void xCalender_DateSelected(object sender, DateRangeEventArgs e)
        {
            try
            {
                xCalender.Visible = false;
                // This format has to stay the same as the TryParseExact pattern in
                // txtDelayDays_DoubleClick, so that a picked date opens the calendar on the same
                // day.
                txtDelayDays.Text = xCalender.SelectionStart.ToString("dd.MM.yyyy");
            }
            catch
            {
                // Do Nothing
            }
        }

        /// <summary>
        /// A double-click opens the calendar only for date styles; for day-count styles it just
        /// keeps the calendar hidden.
        /// </summary>
        private void txtDelayDays_DoubleClick(object sender, EventArgs e)
        {
            try 
            {
                if ( !(lstStyle.Text == "Date-Start" || lstStyle.Text == "Date-End"))
                {
                    xCalender.Visible = false;
                }
                else
                {
                    DateTime date;
                    // The invariant culture makes the parse independent of the user's regional
                    // settings; text that does not parse, such as a day count, leaves the calendar
                    // on its last selection.
                    if (DateTime.TryParseExact(txtDelayDays.Text, "dd.MM.yyyy", System.Globalization.CultureInfo.InvariantCulture, System.Globalization.DateTimeStyles.None, out date))
                        {
                            xCalender.SetDate(date);
                        }
                        xCalender.Visible = true;
                    }
                }

            catch
            { 
                // Do Nothing 
            }
        }

        /// <summary>
        /// The picker dialog may change gCur.WFID9; the value kept before it is opened tells
        /// whether anything changed.
        /// </summary>
        private void lblWF_Click(object sender, EventArgs e)
        {
            try
            {
                string xWFID = gCur.WFID9;
                frmListTVTab frmP = new frmListTVTab("WF", "0");
                frmP.ShowDialog();
                frmP.Dispose();

                // A cancelled picker, or a workfront that did not change, ends here without
                // rebuilding the tree.
                if (GVar.Misc.Cancel) return;

                if (xWFID == gCur.WFID9) return;

                lblWF.Text = "WF : " + WorkFronts.xGetNameFromID(gCur.WFID9);

                ToolTip TT = new ToolTip();
                TT.SetToolTip(lblWF, lblWF.Text);

                // The new workfront is saved as a current property before the tree is rebuilt from
                // it.
                CurrPropertys.xSetPropertyValueByName("CurWFID", gCur.WFID9, false, 0);
                TasksP.xPopTVTaskLink2FromToCH(TVTask);
            }
            catch
            {
                // Do Nothing
            }
        }

        /// <summary>
        /// Works the same way as lblWF_Click, but for the current item: it saves CurItemID and
        /// rebuilds TVTask only when the picker changed gCur.ItemID9.
        /// </summary>
        private void lblItem_Click(object sender, EventArgs e)
        {
            try
            {
                string xItemID = gCur.ItemID9;
                frmListTVTab frmP = new frmListTVTab("Item", "0");
                frmP.ShowDialog();
                frmP.Dispose();

                if (GVar.Misc.Cancel) return;

                if (xItemID == gCur.ItemID9) return;

                lblItem.Text = "Item : " + Resources.xGetNameFromID(gCur.ItemID9);

                ToolTip TT = new ToolTip();
                TT.SetToolTip(lblItem, lblItem.Text);

                CurrPropertys.xSetPropertyValueByName("CurItemID", gCur.ItemID9, false, 0);
                TasksP.xPopTVTaskLink2FromToCH(TVTask);
            }
            catch
            {
                // Do Nothing
            }
        }

        /// <summary>
        /// Hides both controls and then shows one of them, so the calendar and the parent tree are
        /// never visible together.
        /// </summary>
        private void lstStyle_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                TVPTasks.Visible = false;
                xCalender.Visible = false;

                // Only the two date styles switch to the calendar; every other style shows
                // TVPTasks for choosing a parent.
                if (lstStyle.Text == "Date-Start" || lstStyle.Text == "Date-End")
                {
                    lstStyle.Enabled = true;
                    xCalender.Visible = true;
                }
                else
                {
                    lstStyle.Enabled = true;
                    TVPTasks.Visible = true;
                }
            }
            catch
            {
                // Do Nothing
            }
        }

        /// <summary>
        /// Deletes every link after a Yes/No confirmation; a No returns before the connection
        /// opens, and finally still runs.
        /// </summary>
        private void btnDeleteAll_Click(object sender, EventArgs e)
        {
            SqlConnection SConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                if (System.Windows.Forms.MessageBox.Show("Are You Sure ? You Want To Delete ?", "",
                  MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }

                SConn.Open();
                TasksP.xDeleteLinksAll(SConn);

                // Rebuilt after the delete so the tree no longer shows the removed links.
                TasksP.xPopTVTaskLink2FromToCH(TVTask);
            }
            catch
            {
                // Do Nothing
            }
            finally
            {
                SConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Applies the selected style, with the lead/lag and parent, through xAddNodeLinkMulTask; a
        /// null task selection returns silently, while a missing style shows an error.
        /// </summary>
        private void mnuNodeAssignToall_Click(object sender, EventArgs e)
        {
            try
            {
                if( TVTask.SelectedNode == null) return; 

                if (TVTask.SelectedNode.Level == 0) { string xParentID = TVTask.SelectedNode.Name; }
                if (TVTask.SelectedNode.Level == 1) { string xParentID = TVTask.SelectedNode.Parent.Name; }

                // A style is required here, unlike btnAdd_Click, because xAddNodeLinkMulTask
                // applies it to many tasks at once.
                if( lstStyle.SelectedIndex == -1) 
                {
                    System.Windows.Forms.MessageBox.Show("Please select Link Style", GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return; 
                }

                if (lstStyle.Text == "Date-Start" || lstStyle.Text == "Date-End")
                {

                }
                else
                {
                    TasksP.xAddNodeLinkMulTask(TVTask, lstStyle, txtDelayDays, TVPTasks);
                }

                // Marked dirty after either branch, the date branch included.
                GVar.Misc.IsDirty = true;
            }
            catch
            {
                // Do Nothing 
            }
        }

        /// <summary>
        /// Exports with scope "All" and then opens the file with the system's default CSV program;
        /// .NET needs UseShellExecute true to open a document by its path.
        /// </summary>
        private void mnuWriteAll_Click(object sender, EventArgs e)
        {
            try
            {
                // Drive is joined to the project name with no separator, so it has to end in one;
                // with Drive "D:\" and project "P1" the file is D:\P1\Links.csv.
                string xFN = CQBClasses.GVar.Path.Drive + CQBClasses.GVar.PTM.Prj.Name + "\\Links.csv";
                LinkTasks.xWriteAll(xFN, "All");
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFN) { UseShellExecute = true });
            }
            catch
            {
                // Do Nothing 
            }
        }

        private void mnuWriteCurItemCurWF_Click(object sender, EventArgs e)
        {
            try
            {
                // The file name carries the item and workfront names, for example
                // Link-<item>-<workfront>.csv, so exports for different selections do not
                // overwrite one another.
                string xFN = CQBClasses.GVar.Path.Drive + CQBClasses.GVar.PTM.Prj.Name + "\\Link-" + Resources.xGetNameFromID(gCur.ItemID9) + "-" + WorkFronts.xGetNameFromID(gCur.WFID9) + ".csv";
                LinkTasks.xWriteCurItemCurWF(xFN, "CurItemCurWF");
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFN) { UseShellExecute = true });
            }
            catch
            {
                // Do Nothing 
            }
        }

        private void mnuWriteCurItemSSWF_Click(object sender, EventArgs e)
        {
            try
            {
                // For scope CurItemSSWF the name holds only the item, giving Link-<item>.csv.
                string xFN = CQBClasses.GVar.Path.Drive + CQBClasses.GVar.PTM.Prj.Name + "\\Link-" + Resources.xGetNameFromID(gCur.ItemID9) + ".csv";
                LinkTasks.xWriteCurItemSSWF(xFN, "CurItemSSWF");
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFN) { UseShellExecute = true });
            }
            catch
            {
                // Do Nothing 
            }
        }

        private void mnuWriteSSItemCurWF_Click(object sender, EventArgs e)
        {
            try
            {
                // For scope SSItemCurWF the name holds only the workfront, giving
                // Link-<workfront>.csv.
                string xFN = CQBClasses.GVar.Path.Drive + CQBClasses.GVar.PTM.Prj.Name + "\\Link-" + WorkFronts.xGetNameFromID(gCur.WFID9) + ".csv";
                LinkTasks.xWriteSSItemCurWF(xFN, "SSItemCurWF");
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFN) { UseShellExecute = true });
            }
            catch
            {
                // Do Nothing 
            }
        }

        private void mnuWriteSSItemSSWF_Click(object sender, EventArgs e)
        {
            try
            {
                // Scope SSItemSSWF always writes to the same LinksSubSets.csv in the project
                // folder.
                string xFN = CQBClasses.GVar.Path.Drive + CQBClasses.GVar.PTM.Prj.Name + "\\LinksSubSets.csv";
                LinkTasks.xWriteSSItemSSWF(xFN, "SSItemSSWF");
                System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo(xFN) { UseShellExecute = true });
            }
            catch
            {
                // Do Nothing 
            }
        }

        /// <summary>
        /// Imports links from a CSV the user picks, starting in the data-file folder; Cancel
        /// returns before anything is read.
        /// </summary>
        private void mnuReadAll_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = @"CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;

                // The scope string tells xReadFromFile which links the file applies to; these
                // scope names are the same ones used for writing and deleting.
                LinkTasks.xReadFromFile(mOpenFile.FileName, "All");
                TasksP.xPopTVTaskLink2FromToCH(TVTask);
            }
            catch
            {
                // Do Nothing 
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Works the same way as mnuReadAll_Click, but with scope CurItemCurWF.
        /// </summary>
        private void mnuReadCurItemCurWF_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = @"CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;

                LinkTasks.xReadFromFile(mOpenFile.FileName, "CurItemCurWF");
                TasksP.xPopTVTaskLink2FromToCH(TVTask);
            }
            catch
            {
                // Do Nothing 
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes with scope "All" straight away; unlike btnDeleteAll_Click it asks for no
        /// confirmation.
        /// </summary>
        private void mnuDeleteAll_Click(object sender, EventArgs e)
        {
            SqlConnection SConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                SConn.Open();

                TasksP.DelLinks(SConn, "All", true);
                TasksP.xPopTVTaskLink2FromToCH(TVTask);
            }
            catch
            {
                // Do Nothing 
            }
            finally
            {
                SConn.Close();
            }
        }

        /// <summary>
        /// Works the same way as mnuReadAll_Click, but with scope CurItemSSWF.
        /// </summary>
        private void mnuReadCurItemSSWF_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = @"CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;

                LinkTasks.xReadFromFile(mOpenFile.FileName, "CurItemSSWF");
                TasksP.xPopTVTaskLink2FromToCH(TVTask);
            }
            catch
            {
                // Do Nothing 
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Works the same way as mnuReadAll_Click, but with scope SSItemCurWF.
        /// </summary>
        private void mnuReadSSItemCurWF_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = @"CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;

                LinkTasks.xReadFromFile(mOpenFile.FileName, "SSItemCurWF");
                TasksP.xPopTVTaskLink2FromToCH(TVTask);
            }
            catch
            {
                // Do Nothing 
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Works the same way as mnuReadAll_Click, but with scope SSItemSSWF.
        /// </summary>
        private void mnuReadSSItemSSWF_Click(object sender, EventArgs e)
        {
            this.Cursor = Cursors.WaitCursor;
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = @"CSV Files (*.CSV) | *.CSV";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) return;

                LinkTasks.xReadFromFile(mOpenFile.FileName, "SSItemSSWF");
                TasksP.xPopTVTaskLink2FromToCH(TVTask);
            }
            catch
            {
                // Do Nothing 
            }
            finally
            {
                this.Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// Deletes the links in scope CurItemCurWF on a connection opened here, then rebuilds the
        /// tree.
        /// </summary>
        private void mnuDelCurItemCurWF_Click(object sender, EventArgs e)
        {
            SqlConnection SConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                SConn.Open();

                TasksP.DelLinks(SConn, "CurItemCurWF", true);
                TasksP.xPopTVTaskLink2FromToCH(TVTask);
            }
            catch
            {
                // Do Nothing 
            }
            finally
            {
                SConn.Close();
            }
        }

        /// <summary>
        /// Deletes the links in scope CurItemSSWF, then rebuilds the tree.
        /// </summary>
        private void mnuDelCurItemSSWF_Click(object sender, EventArgs e)
        {
            SqlConnection SConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                SConn.Open();

                TasksP.DelLinks(SConn, "CurItemSSWF", true);
                TasksP.xPopTVTaskLink2FromToCH(TVTask);
            }
            catch
            {
                // Do Nothing 
            }
            finally
            {
                SConn.Close();
            }
        }

        /// <summary>
        /// Deletes the links in scope SSItemCurWF, then rebuilds the tree.
        /// </summary>
        private void mnuDelSSItemCurWF_Click(object sender, EventArgs e)
        {
            SqlConnection SConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                SConn.Open();

                TasksP.DelLinks(SConn, "SSItemCurWF", true);
                TasksP.xPopTVTaskLink2FromToCH(TVTask);
            }
            catch
            {
                // Do Nothing 
            }
            finally
            {
                SConn.Close();
            }
        }

        /// <summary>
        /// Deletes the links in scope SSItemSSWF, then rebuilds the tree.
        /// </summary>
        private void mnuDelSSItemSSWF_Click(object sender, EventArgs e)
        {
            SqlConnection SConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                SConn.Open();

                TasksP.DelLinks(SConn, "SSItemSSWF", true);
                TasksP.xPopTVTaskLink2FromToCH(TVTask);
            }
            catch
            {
                // Do Nothing 
            }
            finally
            {
                SConn.Close();
            }
        }
        #endregion

        #region <<< GridView >> 

        private void btnGVExit_Click(object sender, EventArgs e)
        {
            try
            {
                this.Close();
            }
            catch
            {
                // Do Nothing
            }
        }

        /// <summary>
        /// Unlike the tree-tab label, this saves the workfront and its subset id and refills both
        /// sheets even when the choice did not change; errors are shown to the user.
        /// </summary>
        private void lblGVWF_Click(object sender, EventArgs e)
        {
            try
            {
                frmListTVTab frmP = new frmListTVTab("WF", "0");
                frmP.ShowDialog();
                frmP.Dispose();

                if (GVar.Misc.Cancel) return;

                CurrPropertys.xSetPropertyValueByName("CurWFID", gCur.WFID9, false, 0);
                // The fourth argument to CurrPropertys differs from the CurWFID call above; its
                // meaning is not shown in this code.
                CurrPropertys.xSetPropertyValueByName("CurWFSSID", gCur.WFSSID9, true, 0);
                lblGVWF.Text = WorkFronts.xGetNameFromID(gCur.WFID9);

                TasksP.xPopWBByCurWFItemSS(SpShChild.Document, true);
                TasksP.xPopWBByCurWFItemSS(SpShParent.Document, false);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Saves the item and its subset id after the picker closes, then refills both sheets so
        /// their rows match the new item.
        /// </summary>
        private void lblGVItem_Click(object sender, EventArgs e)
        {
            try
            {
                frmListTVTab frmP = new frmListTVTab("Item", "0");
                frmP.ShowDialog();
                frmP.Dispose();

                if (GVar.Misc.Cancel) return;

                CurrPropertys.xSetPropertyValueByName("CurItemID", gCur.ItemID9, false, 0);
                CurrPropertys.xSetPropertyValueByName("CurItemSSID", gCur.ItemSSID, false, 0);
                lblGVItem.Text = Resources.xGetNameFromID(gCur.ItemID9);

                TasksP.xPopWBByCurWFItemSS(SpShChild.Document, true);
                TasksP.xPopWBByCurWFItemSS(SpShParent.Document, false);
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, GVar.PTM.Prj.Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Builds one link from the active row of each sheet, the selected style tree node and a
        /// whole-number lead/lag.
        /// </summary>
        private void btnGVAdd_Click(object sender, EventArgs e)
        {
            SqlConnection SConn = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            this.Cursor = Cursors.WaitCursor;
            try
            {
                // The active rows are read before the checks below, so a missing active cell ends
                // the handler through the catch.
                int xSRow = SpShChild.ActiveCell.RowIndex;
                int xPRow = SpShParent.ActiveCell.RowIndex;

                if (TVLinkStyles.SelectedNode == null) return;

                int xLeadLag = 0;
                // The lead/lag has to parse as an integer: "-2" gives -2 and is accepted, while
                // "3.5" or empty text returns without adding anything.
                if (!int.TryParse(txtGVLeadLag.Text, out xLeadLag)) return;

                // Column 0 of each sheet holds the task id; the id from the task sheet is passed
                // first and the one from the predecessor sheet last.
                string xPID = SpShChild.ActiveWorksheet.Rows[xSRow][0].Value.ToString();
                string xSID = SpShParent.ActiveWorksheet.Rows[xPRow][0].Value.ToString();

                string xTNode = TVLinkStyles.SelectedNode.Text;

                SConn.Open();
                if ( xTNode == "Date-Start" || xTNode == "Date-End" )
                {

                }
                else
                {
                    TasksP.xAddNodeLink(xPID, xTNode, xLeadLag, xSID);
                }


               
                // Stored as an integer and read back in TC_SelectedIndexChanged through ToString,
                // so the text box shows the same number again.
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue("GVLeadLag", xLeadLag);
                System.Windows.Forms.Application.UserAppDataRegistry.SetValue("GVLinkStyle", xTNode);

            }
            catch
            {
                // Do Nothing  
            }
            finally
            {
                SConn.Close();
                this.Cursor = Cursors.Default;
            }
        }

        private void DGVGVChild_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
        }
        #endregion

    }
}
