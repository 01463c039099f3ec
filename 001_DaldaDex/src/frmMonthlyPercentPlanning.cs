/*
 * Drives a tabbed monthly-planning form in which each tab shows one view of a selected plan,
 * usually in a DevExpress spreadsheet, a tree view or a Gantt chart. On load it opens one SQL
 * connection to pull shared data, restores the last plan and resource type from the per-user
 * registry, then runs the tab-change handler so the first visible tab is filled. The current plan
 * is held in mPlan, which every tab reads and most handlers reload from their own plan combo box.
 * Button handlers each open a fresh connection, call a static data class, then refill the
 * on-screen view.
 */
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmMonthlyPercentPlanning : Form
    {
        /// <summary>
        /// Not read or written anywhere in this form's shown methods.
        /// </summary>
        private bool mKeyBoard;
        /// <summary>
        /// True only while TC_SelectedIndexChanged runs; its finally block resets it even when a
        /// branch throws.
        /// </summary>
        private bool mTabChanging;
        /// <summary>
        /// Shared "show minor" flag for the quantity, work-done and distribution tabs; each tab's
        /// check box is set from it when the tab is opened, so toggling one tab carries over to the
        /// others.
        /// </summary>
        private bool mShowMinor;
        private IContainer components;
        private OpenFileDialog mOpenFile;
        private TabPage tabResource;
        private SplitContainer splitContainer18;
        private SplitContainer splitContainer25;
        private SplitContainer splitContainer26;
        private ComboBox cmbResResTypes;
        private Label label13;
        private SplitContainer splitContainer27;
        private Label lblResResSS;
        private CheckBox ChkAllRes;
        private SplitContainer splitContainer28;
        private RadioButton rbtnShowByRes;
        private RadioButton rbtnShowByItem;
        private SplitContainer splitContainer29;
        private RadioButton rbtnShowQty;
        private RadioButton rbtnResShowAmount;
        private SplitContainer splitContainer30;
        private RadioButton rbtResAll;
        private RadioButton rbtResPrj;
        private RadioButton rbtResDirect;
        private Button btnResExit;
        private Button btnResCalc;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShRes;
        private TabPage tabPlanvsWD;
        private SplitContainer splitContainer38;
        private RadioButton rbtnPlanVsWDShowAmt;
        private RadioButton rbtnPlanVsWDShowQty;
        private RadioButton rbtnPlanVsWDShowPer;
        private CheckBox chkPlanVsWDShowMajorMinor;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SPSCPlanvsWD;
        private TabPage tabBarChart;
        private SplitContainer splitContainer13;
        private CheckBox chkOpen;
        private Button btnExportToXML;
        private SplitContainer splitContainer7;
        private TreeView TVBarChartMonths;
        private Label label8;
        private DevExpress.XtraGantt.GanttControl ganttControl;
        private TabPage tabSCurve;
        private SplitContainer splitContainer4;
        private TreeView TVSCurveMonths;
        private Label label6;
        private vdControls.vdFramedControl VDSC;
        private MenuStrip menuStrip9;
        private ToolStripMenuItem mnuSCurve;
        private ToolStripMenuItem mnuSCurveWriteExcel;
        private ToolStripSeparator toolStripMenuItem8;
        private ToolStripMenuItem mnuSCurveDrawMonthLine;
        private TabPage tabWorkDist;
        private SplitContainer splitContainer10;
        private Button btnWDistRead;
        private Button btnWDistWrite;
        private Button btnDelGarbage;
        private Button btnWDistDelRow;
        private RadioButton rbtnWDistShowQty;
        private RadioButton rbtnWDistShowPer;
        private Button btnWDistSave;
        private Button btnWDistEqually;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShWorkDist;
        private TabPage tabWorkDone;
        private SplitContainer splitContainer11;
        private Button btnWDLoadAll;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SCWorkDone;
        private TabPage tabQuantiy;
        private SplitContainer splitContainer9;
        private Button btnQtyResetRate;
        private Button btnQtySaveQty;
        private Button btnQtyGetTQty;
        private TabControl TC;
        private Button btnWDClearAll;
        private Label lblMsg;
        private TabPage tabWFItem;
        private SplitContainer splitContainer31;
        private TreeView TVWFItemWF;
        private SplitContainer splitContainer21;
        private Label label23;
        private TreeView TVWFItemSelWF;
        private Label label16;
        private ComboBox cmbWDonePlan;
        private Label label2;
        private ComboBox cmbWDistPlan;
        private Label label18;
        private Button btnWFItemMoveDown;
        private Button btnWFItemMoveUp;
        private Button btnWFItemnselectAll;
        private ComboBox cmbQtyPlan;
        private Label label1;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShQty;
        private TabPage tabWeeklyDist;
        private SplitContainer splitContainer3;
        private Label label9;
        private ComboBox cmbWeekDistMonth;
        private Label label10;
        private ComboBox cmbWeeekDistPlan;
        private Button btnWeekDistSave;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShWeeklyDis;
        private ComboBox cmbResPlan;
        private Label label12;
        private Button btnWeeklyDistribute;
        private TabPage tabTargetDates;
        private SplitContainer splitContainer15;
        private CheckBox chkReviseMonthlyPlanning;
        private ComboBox CmbTargetPlans;
        private Label label11;
        private Button btnTargetSave;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShTarget;
        private Button btnWFItemAdd;
        private Button btnWFItemRemove;
        private Button btnWFItemDelPlan;
        private ComboBox cmbWDDPR2;
        private Label label15;
        private ComboBox cmbWDDPR1;
        private Label label17;
        private CheckBox chkQtyMinor;
        private CheckBox chkWDShowMinor;
        private CheckBox chkWDistShowMinor;
        private ComboBox cmbPlanVsWDDPR1;
        private Label label19;
        private ComboBox cmbPlanVsWDDPR2;
        private Label label20;
        private Button btnShow;
        private ComboBox cmbWFItemsPlan;
        private Label label3;
        private ComboBox cmbPlanVsWDPlan;
        private Label label4;
        /// <summary>
        /// Public, so callers outside the form can read or set it.
        /// </summary>
        public string mItemID3 = "999";
        /// <summary>
        /// Created empty here; nothing in the shown code assigns it afterwards.
        /// </summary>
        private CQBClasses.Phase mPhID6 = new CQBClasses.Phase();
        /// <summary>
        /// Percent-or-quantity mode for the work distribution tab, read from the "MoPlanFlagPorQ"
        /// registry value with "P" as the default.
        /// </summary>
        private string mFlagPorQ = "P";
        /// <summary>
        /// Resource type text; replaced on load by the registry value "MoPlanResType" (empty if
        /// absent) and written back whenever the Resource tab is opened.
        /// </summary>
        private string mResType = "Mac";
        /// <summary>
        /// Quantity-or-amount selector.
        /// </summary>
        private char mQtyOrAmt = 'Q';
        private string mFlagQty = "T";
        private CQBClasses.ReportDef mReportDef = new CQBClasses.ReportDef();
        /// <summary>
        /// Starts as an empty list.
        /// </summary>
        private List<CQBClasses.ResQtyMo> mLstResQtyMo = new List<CQBClasses.ResQtyMo>();
        private DateTime mDate = DateTime.Now;
        /// <summary>
        /// Current plan for the whole form. It is filled on load from the stored "PlanID", replaced
        /// whenever a plan combo box supplies a new key, and saved back to the registry when the
        /// form closes.
        /// </summary>
        private CQBClasses.Phase mPlan = new CQBClasses.Phase();
        /// <summary>
        /// Major/minor grouping ID passed to the work-front item tree and the item add/remove
        /// calls.
        /// </summary>
        private string mMajorMinorID = "102";

        public frmMonthlyPercentPlanning()
        {
            // Designer-generated setup; every control field above is null until this runs.
            InitializeComponent();
        }
        private void frmPlanningPercent_Load(object sender, EventArgs e)
        {
            // One connection serves all the downloads below and is closed in finally, even if a
            // download throws part way.
            SqlConnection Con = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                // The title uses the global project name, so a missing project makes this line
                // throw and the catch shows the message; the rest of setup is then skipped.
                Text = "Monthly Planning ( " + CQBClasses.GVar.PTM.Prj.Name + " ) ";
                Con.Open();
                // These downloads run before any combo box or tree is filled, so the populate
                // calls that follow work from freshly loaded data.
                ResQtyMos.DownLoad(Con);
                MoPlanWeeklyDists.DownLoadAll(Con);
                TargetDates.DownLoadAll(Con);
                MoPlanWFItems.DownLoadAll(Con);
                ItemMajorMinors.DownLoad(Con);
                TC.Dock = DockStyle.Fill;
                xPopCmbResTypes();
                // The four report-date combos are filled here once; the tab handler later only
                // chooses an item in them.
                Phases.PopCmb(cmbPlanVsWDDPR1, "102", "1");
                Phases.PopCmb(cmbPlanVsWDDPR2, "102", "2");
                Phases.PopCmb(cmbWDDPR1, "102", "1");
                Phases.PopCmb(cmbWDDPR2, "102", "2");
                // Read before the tab handler runs, because the Resource branch writes mResType
                // back to the registry.
                mResType = Application.UserAppDataRegistry.GetValue("MoPlanResType", "").ToString();
                cmbResResTypes.Text = mResType;

                // mPlan must be loaded before TC_SelectedIndexChanged, since every branch of that
                // handler builds its selection from mPlan's ID, name and month.
                Phases.xGetByID(Application.UserAppDataRegistry.GetValue("PlanID", "101101").ToString(), out mPlan);
                // Called directly so the tab that is visible at startup gets filled even though no
                // tab change has happened yet.
                TC_SelectedIndexChanged(sender, e);
                LoadSettings();
                PopBarManagers();
                // The three layout styles are applied in this order on the drawing control.
                VDSC.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.semiflat_blue, false);
                VDSC.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.dialog_1, false);
                VDSC.SetLayoutStyle(vdControls.vdFramedControl.LayoutStyle.flat, false);
                WindowState = FormWindowState.Maximized;
            }
            catch (Exception ex)
            {
                // Any load failure is shown to the user but does not close the form; the window is
                // then left in its default state rather than maximised.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // Close is allowed on a connection that never opened, so this also holds when Open
                // itself failed.
                Con.Close();
            }
        }
        /// <summary>
        /// Attaches a full status bar to each spreadsheet, hosted on that spreadsheet's own tab
        /// page. A failure on one control stops the rest silently.
        /// </summary>
        private void PopBarManagers()
        {
            try
            {
                SpShQty.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabQuantiy;
                SpShWorkDist.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabWorkDist;
                SCWorkDone.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabWorkDone;
                SPSCPlanvsWD.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabPlanvsWD;
                SpShWeeklyDis.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabWeeklyDist;
                SpShRes.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabResource;
                SpShTarget.CreateStatusBarManager(DevExpress.XtraSpreadsheet.SpreadsheetStatusBarItems.All).Form = tabTargetDates;
            }
            catch
            { }
        }
        /// <summary>
        /// Fills the resource type list with fixed entries. The load handler then assigns the saved
        /// text to the combo box, which matches an entry only if the stored text is one of these.
        /// </summary>
        private void xPopCmbResTypes()
        {
            try
            {
                cmbResResTypes.Items.Clear();
                cmbResResTypes.Items.Add("Machinery");
                cmbResResTypes.Items.Add("Material");
                cmbResResTypes.Items.Add("Services");
                cmbResResTypes.Items.Add("Subset");
                cmbResResTypes.Items.Add("All");
            }
            catch
            { }
        }
        /// <summary>
        /// Prepares whichever tab just became visible by refilling its plan list or tree and
        /// selecting the current plan. It finally saves the tab index as "MonthlyP". Any exception
        /// skips the rest of the branch and that save, with no message.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                mTabChanging = true;
                if (TC.SelectedTab == tabWFItem)
                {
                    Phases.xPopCmb6_P(cmbWFItemsPlan);
                    // The label is built as "name : month : year" from xPlanMonth. For "202403",
                    // Substring(4) gives "03" for the month lookup and Substring(0, 4) gives
                    // "2024". The combo box finds an entry by value equality, so both the key and
                    // this exact label must equal an item added by xPopCmb6_P. A month string
                    // shorter than four characters throws here.
                    cmbWFItemsPlan.SelectedItem = new KeyValuePair<string, string>(mPlan.xID, mPlan.xName + " : " + CalenderDays.xGetMonthFromID(mPlan.xPlanMonth.Substring(4)) + " : " + mPlan.xPlanMonth.Substring(0, 4));
                    // The source tree of work-front items is rebuilt on each visit to this tab, so
                    // earlier check marks are lost.
                    WFItems.xPopTVWF369Items(TVWFItemWF, mMajorMinorID);
                }
                else if (TC.SelectedTab == tabQuantiy)
                {
                    Phases.xPopCmb6_P(cmbQtyPlan);
                    cmbQtyPlan.SelectedItem = new KeyValuePair<string, string>(mPlan.xID, mPlan.xName + " : " + CalenderDays.xGetMonthFromID(mPlan.xPlanMonth.Substring(4)) + " : " + mPlan.xPlanMonth.Substring(0, 4));
                    // Setting Checked raises chkQtyMinor_CheckedChanged only if the value actually
                    // changes.
                    chkQtyMinor.Checked = mShowMinor;
                }
                else if (TC.SelectedTab == tabWorkDone)
                {
                    Phases.xPopCmb6_P(cmbWDonePlan);
                    cmbWDonePlan.SelectedItem = new KeyValuePair<string, string>(mPlan.xID, mPlan.xName + " : " + CalenderDays.xGetMonthFromID(mPlan.xPlanMonth.Substring(4)) + " : " + mPlan.xPlanMonth.Substring(0, 4));
                    chkWDShowMinor.Checked = mShowMinor;
                    // The two report-date combos default to the current gCur phase IDs, with the
                    // names looked up from Phases.
                    cmbWDDPR1.SelectedItem = new KeyValuePair<string, string>(gCur.PhID1, Phases.xGetNameFromID(gCur.PhID1));
                    cmbWDDPR2.SelectedItem = new KeyValuePair<string, string>(gCur.PhID2, Phases.xGetNameFromID(gCur.PhID2));
                }
                else if (TC.SelectedTab == tabWorkDist)
                {
                    // The registry value drives which radio button is checked; any value other
                    // than "P" or "Q" leaves both buttons as they were.
                    mFlagPorQ = Application.UserAppDataRegistry.GetValue("MoPlanFlagPorQ", "P").ToString();
                    if (mFlagPorQ == "P")
                    {
                        rbtnWDistShowPer.Checked = true;
                    }
                    else if (mFlagPorQ == "Q")
                    {
                        rbtnWDistShowQty.Checked = true;
                    }
                    Phases.xPopCmb6_P(cmbWDistPlan);
                    cmbWDistPlan.SelectedItem = new KeyValuePair<string, string>(mPlan.xID, mPlan.xName + " : " + CalenderDays.xGetMonthFromID(mPlan.xPlanMonth.Substring(4)) + " : " + mPlan.xPlanMonth.Substring(0, 4));
                    chkWDistShowMinor.Checked = mShowMinor;
                }
                else if (TC.SelectedTab == tabResource)
                {
                    Phases.xPopCmb6_P(cmbResPlan);
                    cmbResPlan.SelectedItem = new KeyValuePair<string, string>(mPlan.xID, mPlan.xName + " : " + CalenderDays.xGetMonthFromID(mPlan.xPlanMonth.Substring(4)) + " : " + mPlan.xPlanMonth.Substring(0, 4));
                    // Saving here keeps the stored resource type in step whenever the Resource tab
                    // is shown.
                    Application.UserAppDataRegistry.SetValue("MoPlanResType", mResType);
                }
                else if (TC.SelectedTab == tabSCurve)
                {
                    Phases.xPopTV6_P(TVSCurveMonths);
                    // "1" checks the month-line menu item and "0" clears it; any other stored text
                    // leaves it unchanged.
                    string SCurveShowMonthLine = Application.UserAppDataRegistry.GetValue("SCurveShowMonthLine", "0").ToString();
                    if (SCurveShowMonthLine == "1")
                    {
                        mnuSCurveDrawMonthLine.Checked = true;
                    }
                    else if (SCurveShowMonthLine == "0")
                    {
                        mnuSCurveDrawMonthLine.Checked = false;
                    }
                    // Clearing the selection first means the reassignment below counts as a new
                    // selection even when the same node was already selected. Nodes[key] returns
                    // null if no node has mPlan's ID as its key, which leaves nothing selected.
                    TVSCurveMonths.SelectedNode = null;
                    TVSCurveMonths.SelectedNode = TVSCurveMonths.Nodes[mPlan.xID];
                }
                else if (TC.SelectedTab == tabBarChart)
                {
                    Phases.xPopTV6_P(TVBarChartMonths);
                    TVBarChartMonths.SelectedNode = null;
                    TVBarChartMonths.SelectedNode = TVBarChartMonths.Nodes[mPlan.xID];
                }
                else if (TC.SelectedTab == tabWeeklyDist)
                {
                    Phases.xPopCmb6_P(cmbWeeekDistPlan);
                    cmbWeeekDistPlan.SelectedItem = new KeyValuePair<string, string>(mPlan.xID, mPlan.xName + " : " + CalenderDays.xGetMonthFromID(mPlan.xPlanMonth.Substring(4)) + " : " + mPlan.xPlanMonth.Substring(0, 4));
                }
                else if (TC.SelectedTab == tabTargetDates)
                {
                    Phases.xPopCmb6_P(CmbTargetPlans);
                    CmbTargetPlans.SelectedItem = new KeyValuePair<string, string>(mPlan.xID, mPlan.xName + " : " + CalenderDays.xGetMonthFromID(mPlan.xPlanMonth.Substring(4)) + " : " + mPlan.xPlanMonth.Substring(0, 4));
                }
                else if (TC.SelectedTab == tabPlanvsWD)
                {
                    Phases.xPopCmb6_P(cmbPlanVsWDPlan);
                    cmbPlanVsWDPlan.SelectedItem = new KeyValuePair<string, string>(mPlan.xID, mPlan.xName + " : " + CalenderDays.xGetMonthFromID(mPlan.xPlanMonth.Substring(4)) + " : " + mPlan.xPlanMonth.Substring(0, 4));
                    cmbPlanVsWDDPR1.SelectedItem = new KeyValuePair<string, string>(gCur.PhID1, Phases.xGetNameFromID(gCur.PhID1));
                    cmbPlanVsWDDPR2.SelectedItem = new KeyValuePair<string, string>(gCur.PhID2, Phases.xGetNameFromID(gCur.PhID2));
                }
                // Stored only when the branch above finished without an exception.
                Application.UserAppDataRegistry.SetValue("MonthlyP", TC.SelectedIndex.ToString());
            }
            catch
            { }
            finally
            { mTabChanging = false; }

        }
        /// <summary>
        /// Hands owner-drawing of tree nodes to a shared helper and hides any drawing error, so a
        /// failure paints nothing extra instead of breaking the tree.
        /// </summary>
        private void TV_DrawNode(object sender, DrawTreeNodeEventArgs e)
        {
            try
            {
                CQBClasses.BCFunctions.TVDrawNode(sender, e);
            }
            catch
            { }
        }
        /// <summary>
        /// Saves the current plan ID so the next load reopens the same plan.
        /// </summary>
        private void frmMonthlyPercentPlanning_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                Application.UserAppDataRegistry.SetValue("PlanID", mPlan.xID);
            }
            catch
            { }
        }
        #region Work Distribution
        /// <summary>
        /// Removes the selected item from the plan's chosen-items tree after a Yes/No prompt. Root
        /// nodes (level 0) are ignored, so only child nodes can be removed.
        /// </summary>
        private void btnWFItemRemove_Click(object sender, EventArgs e)
        {
            SqlConnection Con = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVWFItemSelWF.SelectedNode == null || TVWFItemSelWF.SelectedNode.Level == 0)
                {
                    // The early returns still run finally, so the cursor is reset and Close is
                    // called on an unopened connection.
                    return;
                }
                if (MessageBox.Show("Are You Sure, You Wish To Remove The Item ?", "Delete", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
                Con.Open();
                MoPlanWFItems.DeleteSingle(Con, mPlan.xID, mMajorMinorID, TVWFItemSelWF);
            }
            catch
            { }
            finally
            { Con.Close(); Cursor = Cursors.Default; }
        }
        private void btnWFItemAdd_Click(object sender, EventArgs e)
        {
            SqlConnection Con = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbWFItemsPlan.SelectedItem == null)
                {
                    return;
                }
                // mPlan is reloaded from the combo box first, so the add and both refreshes use
                // the plan the user currently sees.
                Phases.xGetByID(((KeyValuePair<string, string>)cmbWFItemsPlan.SelectedItem).Key, out mPlan);
                Con.Open();
                // Adds the checked items from the source tree, then marks what is selected in the
                // source tree and rebuilds the chosen-items tree in that order, so both trees
                // reflect the new rows.
                MoPlanWFItems.AddByWFItem(Con, mPlan.xID, TVWFItemWF, mMajorMinorID);
                MoPlanWFItems.PopChkSelInRevTV(mPlan.xID, TVWFItemWF);
                MoPlanWFItems.PopTV(mPlan.xID, TVWFItemSelWF, true);
            }
            catch
            { }
            finally
            { Con.Close(); Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Deletes all stored items for the current plan after a typed confirmation, then empties
        /// the chosen-items tree.
        /// </summary>
        private void btnWFItemDelPlan_Click(object sender, EventArgs e)
        {
            SqlConnection Con = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbWFItemsPlan.SelectedItem == null)
                {
                    return;
                }
                string myResponse = "Plan Data Will Be Deleted , Do You Wish To Delete";
                string xFlagDel = "DeleteAll";
                // xFlagDel is an out argument, so the constructor assigns it before returning; the
                // initial "DeleteAll" value is replaced by whatever the constructor sets.
                frmPTMSel_Confirmation frm = new frmPTMSel_Confirmation(myResponse, out xFlagDel);
                frm.ShowDialog();
                frm.Dispose();
                // Anything other than the global confirmation value cancels the delete.
                if (xFlagDel != CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    return;
                }
                Con.Open();
                MoPlanWFItems.DeletePlan(Con, mPlan.xID);
                TVWFItemSelWF.Nodes.Clear();

            }
            catch
            { }
            finally
            { Con.Close(); Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Reorders the selected node for the current plan; the up and down handlers differ only in
        /// the MoPlanWFItems call they make.
        /// </summary>
        private void btnWFItemMoveUp_Click(object sender, EventArgs e)
        {
            SqlConnection Con = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVWFItemSelWF.SelectedNode == null)
                {
                    return;
                }
                Con.Open();
                MoPlanWFItems.MoveUp(Con, mPlan.xID, TVWFItemSelWF);
            }
            catch
            { }
            finally
            { Con.Close(); Cursor = Cursors.Default; }
        }
        private void btnWFItemMoveDown_Click(object sender, EventArgs e)
        {
            SqlConnection Con = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                if (TVWFItemSelWF.SelectedNode == null)
                {
                    return;
                }
                Con.Open();
                MoPlanWFItems.MoveDown(Con, mPlan.xID, TVWFItemSelWF);
            }
            catch
            { }
            finally
            { Con.Close(); Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Clears check marks on the three levels under each top-level node of the source tree. The
        /// top-level nodes themselves keep their state.
        /// </summary>
        private void btnWFItemnselectAll_Click(object sender, EventArgs e)
        {
            try
            {
                foreach (TreeNode Majors in TVWFItemWF.Nodes)
                {
                    foreach (TreeNode Minors in Majors.Nodes)
                    {
                        Minors.Checked = false;
                        foreach (TreeNode WFs in Minors.Nodes)
                        {
                            WFs.Checked = false;
                            foreach (TreeNode Items in WFs.Nodes)
                            {
                                Items.Checked = false;
                            }
                        }
                    }
                }
            }
            catch
            { }
        }

        /// <summary>
        /// Resets stored quantities for the chosen plan, then redraws the quantity sheet. mPlan is
        /// replaced first, so the reset and the redraw use the combo's plan.
        /// </summary>
        private void btnQtyGetTQty_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SqlConnection Con = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (cmbQtyPlan.SelectedItem == null)
                {
                    return;
                }
                string PlanID = ((KeyValuePair<string, string>)cmbQtyPlan.SelectedItem).Key;
                Con.Open();
                Phases.xGetByID(PlanID, out mPlan);
                MoPlanWFItems.xResetQty(Con, mPlan.xID);
                MoPlanWFItems.PopWSDetails(SpShQty.Document, mPlan, mShowMinor);
            }
            catch
            { }
            finally
            { Con.Close(); Cursor = Cursors.Default; }
        }
        #endregion
        /// <summary>
        /// Reloads mPlan from the work-done plan combo and redraws the quantity sheet; nothing
        /// happens if that combo has no selection.
        /// </summary>
        private void TVQtyPlan_AfterSelect(object sender, TreeViewEventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbWDonePlan.SelectedItem == null)
                {
                    return;
                }
                Phases.xGetByID(((KeyValuePair<string, string>)cmbWDonePlan.SelectedItem).Key, out mPlan);
                MoPlanWFItems.PopWSDetails(SpShQty.Document, mPlan, mShowMinor);
            }
            catch
            { }
            finally
            { Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Deletes the chosen month's data after typed confirmation, then clears the used range on
        /// the "Linear" and "NonLinear" sheets. If either sheet name is missing the indexer throws,
        /// and the catch hides it, so the display may be only partly cleared.
        /// </summary>
        private void btnItemDelMonth_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SqlConnection Con = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (cmbQtyPlan.SelectedItem == null)
                {
                    return;
                }
                string myResponse = "Selected Month And Related Data Will Be Deleted , Do You Wish To Delete";
                string xFlagDel = "DeleteSelectedMonth";
                frmPTMSel_Confirmation frm = new frmPTMSel_Confirmation(myResponse, out xFlagDel);
                frm.ShowDialog();
                frm.Dispose();
                if (xFlagDel != CQBClasses.GVar.PTM.Sel.Confirmation)
                {
                    return;
                }
                string PlanID = ((KeyValuePair<string, string>)cmbQtyPlan.SelectedItem).Key;
                Con.Open();
                // The delete uses the combo's key directly and does not change mPlan.
                MoPlanWSs.DeleteMonth(Con, PlanID);
                SpShQty.Document.Worksheets["Linear"].GetUsedRange().Clear();
                SpShQty.Document.Worksheets["NonLinear"].GetUsedRange().Clear();
            }
            catch
            { }
            finally
            { Con.Close(); Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Saves quantities edited on the sheet for mPlan and redraws from stored data. This is the
        /// only quantity handler that shows the exception message to the user.
        /// </summary>
        private void btnQtySaveQty_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SqlConnection Con = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                if (cmbQtyPlan.SelectedItem == null)
                {
                    return;
                }
                Con.Open();
                // Saving before repopulating matters: redrawing first would overwrite the user's
                // edits on the sheet.
                MoPlanWFItems.xSaveQty(Con, SpShQty.Document, mPlan.xID);
                MoPlanWFItems.PopWSDetails(SpShQty.Document, mPlan, mShowMinor);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            { Con.Close(); Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Resets rates for the current mPlan and redraws the sheet. It has no plan-selection
        /// check, so it acts on whatever plan mPlan holds.
        /// </summary>
        private void btnQtyResetRate_Click(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            SqlConnection Con = new SqlConnection(CQBClasses.GVar.ConnString.CQPrj);
            try
            {
                Con.Open();
                MoPlanWFItems.xResetRates(Con, mPlan.xID);
                MoPlanWFItems.PopWSDetails(SpShQty.Document, mPlan, mShowMinor);
            }
            catch
            { }
            finally
            { Con.Close(); Cursor = Cursors.Default; }
        }
        private void SCItems_ActiveSheetChanged(object sender, ActiveSheetChangedEventArgs e)
        {
            try
            {
                string CurrentSheetName = e.NewActiveSheetName;
            }
            catch
            { }
        }
        private void SpShQty_Click(object sender, EventArgs e)
        {
            try
            {
                int CurRow = SpShQty.ActiveCell.RowIndex;
                int x = ((SpShQty.ActiveWorksheet.Rows[CurRow][0]).Value.ToString()).Length;
            }
            catch
            { }
        }
        /// <summary>
        /// Also fires when TC_SelectedIndexChanged assigns SelectedItem, so opening the Quantity
        /// tab loads the sheet for mPlan.
        /// </summary>
        private void cmbQtyPlan_SelectedIndexChanged(object sender, EventArgs e)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                if (cmbQtyPlan.SelectedItem == null)
                {
                    return;
                }
                Phases.xGetByID(((KeyValuePair<string, string>)cmbQtyPlan.SelectedItem).Key, out mPlan);
                MoPlanWFItems.PopWSDetails(SpShQty.Document, mPlan, mShowMinor);
            }
            catch { }
            finally { Cursor = Cursors.Default; }
        }
        /// <summary>
        /// Updates the shared minor flag and redraws the quantity sheet with it; the other tabs
        /// pick up the new value the next time they are opened.
        /// </summary>
        private void chkQtyMinor_CheckedChanged(object sender, EventArgs e)
        {
            try
            {
                mShowMinor = chkQtyMinor.Checked;
                MoPlanWFItems.PopWSDetails(SpShQty.Document, mPlan, mShowMinor);
            }
            catch { }
        }
    }
}
