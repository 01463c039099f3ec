/*
 * Builds the PTM main window's menus at load time and rebuilds them after every screen closes, so
 * new definitions and plans show up at once. Load opens one connection, then registers the planner
 * or demotes the user to site staff. It next downloads the project lists into memory, and only
 * then calls xPopMenus, which reads those lists. Menu clicks pass a form factory to xShow, which
 * shows the form modally, disposes it and refreshes the menus and the plan combo. The generator
 * items instead write into the active sheet of SpSh, using cmbRefPlan and dtpDate and the shared
 * GVar and gCur state.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using DevExpress.Spreadsheet;
using Microsoft.Data.SqlClient;
using CQBClasses;

namespace DaldaDex
{
    /// <summary>
    /// The PTM main window FrmLogIn opens after frmPrjSelPTMPlanner has chosen the project. It
    /// initialises the project, registers the planner's log-in (log-out on close) and offers one
    /// menu item per PTM screen, each created with the arguments it expects. StartApp
    /// ("Planning", "DPR", "RT" or "DC") chooses the menu group that is opened first. The
    /// report generators no screen calls write into the sheet of this window, with the plan and
    /// date picked on its bar.
    /// </summary>
    public partial class frmCQMainPTM : Form
    {
        /// <summary>
        /// Shown opens Planning for any value other than "DPR", "RT" or "DC", including this
        /// default.
        /// </summary>
        private readonly string mStartApp = "Planning";
        /// <summary>
        /// Set only when RegisterLogIn succeeds, whether at once or after a forced log-out.
        /// FormClosed logs out only when this is true, so a site-staff session never clears another
        /// planner's registration.
        /// </summary>
        private bool mLoggedIn = false;

        public frmCQMainPTM(string StartApp)
        {
            InitializeComponent();
            // A null argument becomes "Planning". An unknown string is kept as given, and Shown
            // treats it as Planning.
            mStartApp = StartApp ?? "Planning";
        }

        private void frmCQMainPTM_Load(object sender, EventArgs e)
        {
            // A single connection serves the log-in check and every download, and the finally
            // block closes it even when a step throws.
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                // RegisterLogIn fills this with the user it reports, and the prompt below names
                // that user as the planner already logged in.
                string xCurUser = "";
                // As frmMyBookRes does for MyBook: a planner finding the project held by another
                // planner may supersede that log-in, or else works on as site staff.
                if (CheckPlannerLogIns.RegisterLogIn(DBConn, out xCurUser))
                    mLoggedIn = true;
                else if (GVar.ConnString.UserRole == "PLANNER")
                {
                    // The && chain short-circuits: ForceLogOut runs only after Yes, and the retry
                    // of RegisterLogIn runs only if ForceLogOut returns true. A No or any failed
                    // step sets the role to SITESTAFF for the rest of the session. A non-planner
                    // whose registration fails keeps the same role, with mLoggedIn left false.
                    if (MessageBox.Show("PLANNER : " + xCurUser + " Is Logged In" + Environment.NewLine + "If You Wish To Superseed ,Select Yes. " + Environment.NewLine + "Or " + Environment.NewLine + "To Continue As Site Staff , Select No .", "", MessageBoxButtons.YesNo) == DialogResult.Yes
                        && CheckPlannerLogIns.ForceLogOut(DBConn) && CheckPlannerLogIns.RegisterLogIn(DBConn, out xCurUser))
                        mLoggedIn = true;
                    else
                        GVar.ConnString.UserRole = "SITESTAFF";
                }

                // These downloads must run before xPopMenus, because it builds the RT form,
                // monthly report and RT general groups from RTFormDef36s, ReportDefs and
                // RTGenRepDefs. If the menus were built first, those groups would come out empty
                // and disabled.
                ProjectPropertys.DownLoad(DBConn);
                DwgSetups.DownLoad(DBConn);
                LineProps.DownLoad(DBConn);
                SelLists.DownLoad(DBConn);
                ReportDefs.DownLoad(DBConn);
                DateRanges.DownLoad(DBConn);
                STDefaultLinks.DownLoad(DBConn);
                RTFormDef36s.DownLoad(DBConn);
                RTGenRepDefs.DownLoad(DBConn);
                CurrPropertys.xBinDeserialize();
                clsIniProject.IniProject();
                // The current plan's tasks, which the planning screens read.
                TasksP.RefreshAll(DBConn);

                // The title is set after any demotion, so a planner who chose No sees SITESTAFF
                // here.
                Text = "P.T.M. : " + GVar.PTM.Prj.Name + " ( " + GVar.ConnString.mUserName + " : " + GVar.ConnString.UserRole + " )";
                xPopMenus();
                // When the list is empty, SelectedIndex stays -1 and both the Weekly Plan and
                // Update Actual Dates items refuse to run.
                Phases.xPopCmb6_P(cmbRefPlan);
                if (cmbRefPlan.Items.Count > 0) cmbRefPlan.SelectedIndex = 0;
                // The month of this date drives the monthly report and the weekly plan, so any day
                // in a month gives the same result.
                dtpDate.Value = DateTime.Today;
            }
            catch (Exception ex)
            {
                // A failure here still lets the window open. Every step after the one that failed
                // is skipped, so the menus or the plan list may be left unfilled.
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void frmCQMainPTM_Shown(object sender, EventArgs e)
        {
            try
            {
                ToolStripMenuItem xFirst = mnuPlanning;
                if (mStartApp == "DPR") xFirst = mnuDPR;
                else if (mStartApp == "RT") xFirst = mnuRT;
                else if (mStartApp == "DC") xFirst = mnuDC;
                // Select followed by ShowDropDown opens the chosen group as soon as the window
                // appears. The empty catch keeps a failure here from stopping the window.
                xFirst.Select();
                xFirst.ShowDropDown();
            }
            catch
            {
            }
        }

        private void frmCQMainPTM_FormClosed(object sender, FormClosedEventArgs e)
        {
            // Without our own registration there is nothing to log out, and the registration
            // belonging to another planner must stay in place.
            if (!mLoggedIn) return;
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            try
            {
                DBConn.Open();
                // Errors are swallowed so that closing the window can never be blocked by the
                // database.
                CheckPlannerLogIns.RegisterLogOut(DBConn);
            }
            catch
            {
            }
            finally
            {
                DBConn.Close();
            }
        }

        #region Menus

        /// <summary>
        /// Adds an item that opens the form xNew creates, as a dialog of this window.
        /// </summary>
        private ToolStripMenuItem xAdd(ToolStripMenuItem xParent, string xText, Func<Form> xNew)
        {
            // The factory runs only on click, so each click builds a fresh form and building the
            // menus constructs none.
            ToolStripMenuItem xItem = new ToolStripMenuItem(xText);
            xItem.Click += (s, e) => xShow(xNew);
            xParent.DropDownItems.Add(xItem);
            return xItem;
        }

        private ToolStripMenuItem xAddGroup(ToolStripMenuItem xParent, string xText)
        {
            ToolStripMenuItem xItem = new ToolStripMenuItem(xText);
            xParent.DropDownItems.Add(xItem);
            // Registering the item here lets the last pass of xPopMenus disable it when it ends up
            // without children.
            mGroups.Add(xItem);
            return xItem;
        }

        // The sub-menus made by xAddGroup; those left without items (e.g. an RT form group with no
        // forms yet) are shown disabled.
        private readonly List<ToolStripMenuItem> mGroups = new List<ToolStripMenuItem>();

        private void xShow(Func<Form> xNew)
        {
            // Declared outside try so that the finally block can dispose whatever was created.
            Form xFrm = null;
            try
            {
                Cursor = Cursors.WaitCursor;
                xFrm = xNew();
                // A factory returns null when the user cancels a pre-step such as a phase pick or
                // a chainage. The finally block still restores the cursor.
                if (xFrm == null) return;
                // The wait cursor is reset before the modal dialog so it does not stay on while
                // the screen is in use.
                Cursor = Cursors.Default;
                xFrm.ShowDialog(this);
                // What the screen defined (RT forms and reports, report definitions, plans) is offered at once.
                xPopMenus();
                // The plan is reselected by its exact text after the list is refilled.
                // FindStringExact returns -1 for a plan that is gone, so Max falls back to 0. With
                // P2 at index 3 the result is 3; with P2 deleted it is max(-1,0)=0; with an empty
                // list it is max(-1,-1)=-1.
                string xPlan = cmbRefPlan.Text;
                Phases.xPopCmb6_P(cmbRefPlan);
                cmbRefPlan.SelectedIndex = Math.Max(cmbRefPlan.FindStringExact(xPlan), cmbRefPlan.Items.Count > 0 ? 0 : -1);
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                // A form shown with ShowDialog is not disposed when it closes, so this is where
                // its resources are released.
                if (xFrm != null) xFrm.Dispose();
                Cursor = Cursors.Default;
            }
        }

        private void xPopMenus()
        {
            // Every group is rebuilt below, so stale entries from the previous build must not
            // reach the final enable pass.
            mGroups.Clear();
            // ---------------- Planning ----------------
            mnuPlanning.DropDownItems.Clear();
            // Each top menu is cleared before it is refilled, so repeated calls from xShow never
            // duplicate items.
            xAdd(mnuPlanning, "Project Property", () => new frmProjectProperty());
            ToolStripMenuItem xAln = xAddGroup(mnuPlanning, "Alignment / Work Fronts");
            // Each lambda captures its own xCaller, so every item opens frmPrj_AlnWF with its own
            // caller text.
            foreach (string xCaller in new[] { "Alignment", "KM Nos", "Base Chainages", "WorkFronts" })
                xAdd(xAln, xCaller, () => new frmPrj_AlnWF(xCaller));
            xAdd(mnuPlanning, "Work Front Chainages / Items", () => new frmWF(0));
            xAdd(mnuPlanning, "Structures", () => new frmStructure(0));
            xAdd(mnuPlanning, "Structure Templates", () => new frmSTTemplates());
            xAdd(mnuPlanning, "Buildings", () => new frmBuildings(0));
            xAdd(mnuPlanning, "Items", () => new frmItem());
            xAdd(mnuPlanning, "Resources", () => new frmResource());
            xAdd(mnuPlanning, "Resource Rates", () => new frmResRates());
            xAdd(mnuPlanning, "Phases", () => new frmPhases());
            xAdd(mnuPlanning, "Phase Details (DPR Fields)", () => new frmPhaseDetails());
            xAdd(mnuPlanning, "Processors", () => new frmProcessors());
            xAdd(mnuPlanning, "Subsets", () => new frmSSs());
            xAdd(mnuPlanning, "Selection Sets", () => new frmSelectionSets());
            xAdd(mnuPlanning, "SAP Connect", () => new frmSAPConnect());
            xAdd(mnuPlanning, "InDirect Costs", () => new frmIDC());
            xAdd(mnuPlanning, "Monthly InDirect Costs", () => new frmMonthlyIDC());
            xAdd(mnuPlanning, "Land Parcels", () => new frmPTMParcels());
            xAdd(mnuPlanning, "Drawing Setup", () => new frmPTMDwgSetup());
            xAdd(mnuPlanning, "Text Styles", () => new frmFonts());
            xAdd(mnuPlanning, "3D Structures", () => new frmThreeDStrs());
            xAdd(mnuPlanning, "Mobile App Forms", () => new frmMoApp());
            xAdd(mnuPlanning, "Planned Tasks", () => new frmPTMPlan_Tasks());
            xAdd(mnuPlanning, "Link Tasks", () => new frmLinkTask());
            xAdd(mnuPlanning, "Structure Item Default Links", () => new frmSTDefaultLinks());
            // Passed as a method group, so the chainage prompt appears at click time rather than
            // while the menus are built.
            xAdd(mnuPlanning, "Task Details At Chainage ...", xNewCHTaskDetails);
            xAdd(mnuPlanning, "General Planning", () => new frmGenPlanning());
            xAdd(mnuPlanning, "General Planning By Subsets", () => new frmGenPlanning1());
            xAdd(mnuPlanning, "Monthly Planning", () => new frmMonthlyPercentPlanning());
            xAdd(mnuPlanning, "Processor Assign", () => new frmProcessorAssign());
            xAdd(mnuPlanning, "Review Work Done", () => new frmPTMPlan_ReviewWD());
            xAdd(mnuPlanning, "Read / Write Project Data", () => new frmPTMPrj_BatchRead());

            // ---------------- DPR / RFI ----------------
            mnuDPR.DropDownItems.Clear();
            xAdd(mnuDPR, "DPR / RFI (Project - Phase)", () => new frmPrjSelPTMSiteStaff());
            // The phase pick runs at click time. A failed pick makes the factory return null, and
            // xShow then opens nothing.
            xAdd(mnuDPR, "DPR Linear", () => xPickDPRPhase("1", "Linear") ? new frmPTMRFI_Linear() : null);
            xAdd(mnuDPR, "DPR NonLinear", () => xPickDPRPhase("2", "NonLinear") ? new frmPTMRFI_NonLin() : null);
            xAdd(mnuDPR, "Compliance", () => new frmPTMCompliance());
            xAdd(mnuDPR, "Reconcile DPR", () => new frmRepReConDPR());
            xAdd(mnuDPR, "Auto Numbers (RFI / DPR)", () => new frmAutoGenNos());

            // ---------------- Resource Tracking ----------------
            mnuRT.DropDownItems.Clear();
            xAdd(mnuRT, "RT Form Definitions", () => new frmRTFormDef36());
            ToolStripMenuItem xRTForms = xAddGroup(mnuRT, "RT Forms");
            ToolStripMenuItem xRTOnSite = xAddGroup(mnuRT, "RT On Site");
            // Each entry from xGetList3 becomes a sub-menu under both RT Forms and RT On Site.
            // Each sub-menu is filled with the entries xGetList6 returns for that entry's xId6.
            foreach (RTFormDef36 xDef3 in RTFormDef36s.xGetList3())
            {
                ToolStripMenuItem xGrp = xAddGroup(xRTForms, xDef3.xName);
                ToolStripMenuItem xGrpOnSite = xAddGroup(xRTOnSite, xDef3.xName);
                foreach (RTFormDef36 xDef6 in RTFormDef36s.xGetList6(xDef3.xId6))
                {
                    RTFormDef36 xDef = xDef6;
                    // The same definition opens frmRT_Main from one group and frmPTMRT_MCOnSite
                    // from the other.
                    xAdd(xGrp, xDef.xName, () => new frmRT_Main(xDef));
                    xAdd(xGrpOnSite, xDef.xName, () => new frmPTMRT_MCOnSite(xDef));
                }
            }
            xAdd(mnuRT, "Machinery Allocation", () => new frmPTMRT_ProcAssign());
            xAdd(mnuRT, "Processor Locations And Sizes", () => new frmProcLocations());
            xAdd(mnuRT, "Resource Stock", () => new frmPTMRT_ResStock());
            xAdd(mnuRT, "RT Form Lists", () => new frmRepLstFormDefs());
            xAdd(mnuRT, "RT General Report Definitions", () => new frmRTGenRepDefs());
            ToolStripMenuItem xRTReps = xAddGroup(mnuRT, "RT Reports");
            foreach (RTRepDef1 xRep3 in RTRepDef1s.xGetList3())
            {
                string xRepName = xRep3.xName;
                // frmRTRep1 receives only the report's name, captured per iteration.
                xAdd(xRTReps, xRepName, () => new frmRTRep1(xRepName));
            }
            xAdd(mnuRT, "DPR - Resource Transfer Report", () => new frmPTMRT_Rep_DPR_RT());
            xAdd(mnuRT, "Reconcile RT", () => new frmRepReConRT());

            // ---------------- Data Collection ----------------
            mnuDC.DropDownItems.Clear();
            ToolStripMenuItem xLab = xAddGroup(mnuDC, "Lab Tests");
            foreach (string xTest in new[] { "Cement Cube", "Flexural Strength of Concrete", "FDT", "Compressive Strength of Concrete",
                "Sieve Analysis", "Combined Flankiness and Elongation", "Aggregate Impact Value", "By Basket Method",
                "By Pyconometer Method", "Free Swell Index of Soil", "Grain Size Analysis", "Atterberg Limits",
                "Modified Proctor's Compaction Test", "Sand Gradation", "Concrete Delivery & Pour Card", "Soundness of Cement" })
                xAdd(xLab, xTest, () => new frmLabTests(xTest));
            xAdd(mnuDC, "Form Definitions (Lab Test / Data Collection)", () => new frmLabTestDef());
            xAdd(mnuDC, "Data Entry (Lab Test / Data Collection Forms)", () => new frmLabTestDataEntry());
            xAdd(mnuDC, "Quality Control", () => new frmQc());

            // ---------------- Reports ----------------
            mnuReports.DropDownItems.Clear();
            xAdd(mnuReports, "Resource Quantity", () => new frmRep111ResQty());
            xAdd(mnuReports, "Resource Quantity Details", () => new frmRep113ResQtyDetails());
            xAdd(mnuReports, "Resource Consumption", () => new frmRep121ResConsumption());
            xAdd(mnuReports, "Resource Consumption Comparison", () => new frmRep131ResConCom());
            xAdd(mnuReports, "Resource Consumption Details", () => new frmRep132ResConDetails());
            xAdd(mnuReports, "Resource Consumption vs Item", () => new frmRep133ResConvsItem());
            xAdd(mnuReports, "Item Actual Cost", () => new frmRep135ItemActualCost());
            xAdd(mnuReports, "Item Actual Costs (BCWS, BCWP, SAP ACWP)", () => new frmRepActCosts());
            xAdd(mnuReports, "Resource vs Item", () => new frmRep141ResVSItem());
            xAdd(mnuReports, "Project Resource Quantities", () => new frmPTMRes_PrjQty());
            xAdd(mnuReports, "Design Quantity", () => new frmPTMRep_102_Design_Quanttity());
            xAdd(mnuReports, "Item Quantity Summary By Processor", () => new frmPTMRep_104_IQSummary_ByProc());
            xAdd(mnuReports, "Strip Charts", () => new frmRepStripChart_Lin());
            xAdd(mnuReports, "Dash Board", () => new frmPTM_Rep_DashBoard());
            xAdd(mnuReports, "SAP Daily Data Entry", () => new frmRep_SAP());
            xAdd(mnuReports, "DPR (VELSALOR)", () => new frmRep_VELSALOR());
            xAdd(mnuReports, "Report Date Ranges", () => new frmDateRanges());
            xAdd(mnuReports, "Custom Reports", () => new frmRepCustoms());
            xAdd(mnuReports, "QS Report Rows", () => new frmRepQSDefs());
            xAdd(mnuReports, "Mail Address Book", () => new frmEmails("", "-"));

            // ---------------- Generate (into this window's sheet) ----------------
            mnuGenerate.DropDownItems.Clear();
            // Generator items are wired directly rather than through xAdd, because they write into
            // this window's sheet and do not go through xShow's dialog and refresh.
            ToolStripMenuItem xWeekly = new ToolStripMenuItem("Weekly Plan (Ref Plan, Month Of Date) ...");
            xWeekly.Click += mnuGenWeeklyPlan_Click;
            mnuGenerate.DropDownItems.Add(xWeekly);
            ToolStripMenuItem xMonthly = xAddGroup(mnuGenerate, "Monthly Report (Month Of Date)");
            foreach (ReportDef xRep3 in ReportDefs.xGetList3())
            {
                ToolStripMenuItem xGrp = xAddGroup(xMonthly, xRep3.xName);
                foreach (ReportDef xRep6 in ReportDefs.xGetList6(xRep3.xID))
                {
                    ReportDef xDef = xRep6;
                    ToolStripMenuItem xItem = new ToolStripMenuItem(xDef.xName);
                    // Each item captures its own level-6 definition and generates it for the month
                    // of dtpDate.
                    xItem.Click += (s, e) => xGenMonthly(xDef);
                    xGrp.DropDownItems.Add(xItem);
                }
            }
            ToolStripMenuItem xRTGen = xAddGroup(mnuGenerate, "RT General Report (Date Range)");
            // This TreeView is never shown; it only carries the grouping built by xPopTV. Top
            // nodes become groups, and each child node's Name is the ID looked up with GetByID.
            TreeView xRTGenTV = new TreeView();
            RTGenRepDefs.xPopTV(xRTGenTV);
            foreach (TreeNode xN3 in xRTGenTV.Nodes)
            {
                ToolStripMenuItem xGrp = xAddGroup(xRTGen, xN3.Text);
                foreach (TreeNode xN6 in xN3.Nodes)
                {
                    RTGenRepDef xDef;
                    // Child nodes with no matching definition are skipped, which can leave a group
                    // empty and therefore disabled.
                    if (!RTGenRepDefs.GetByID(xN6.Name, out xDef)) continue;
                    ToolStripMenuItem xItem = new ToolStripMenuItem(xDef.xName);
                    xItem.Click += (s, e) => xGenRTGeneral(xDef);
                    xGrp.DropDownItems.Add(xItem);
                }
            }
            ToolStripMenuItem xUpdRD = xAddGroup(mnuGenerate, "Update RD Of Alignment");
            foreach (WorkFront xWF3 in WorkFronts.xGetList3())
            {
                WorkFront xWF = xWF3;
                ToolStripMenuItem xItem = new ToolStripMenuItem(xWF.xName);
                // Each work front gets its own item, which asks for confirmation before it updates
                // anything.
                xItem.Click += (s, e) => xUpDateRD(xWF);
                xUpdRD.DropDownItems.Add(xItem);
            }
            ToolStripMenuItem xActual = new ToolStripMenuItem("Update Actual Dates Of Ref Plan From DPR ...");
            xActual.Click += mnuUpdateActualDates_Click;
            mnuGenerate.DropDownItems.Add(xActual);

            // Groups are checked in the order they were added, and only direct children are
            // counted. A parent whose sub-groups are all empty therefore stays enabled while its
            // children are disabled.
            foreach (ToolStripMenuItem xGrp in mGroups)
                xGrp.Enabled = xGrp.DropDownItems.Count > 0;
        }

        private Form xNewCHTaskDetails()
        {
            // The chainage typed is read back through GVar.PTM.Sel.Item, and a cancel through
            // GVar.Misc.Cancel, both shared globals.
            frmInputBox xfrm = new frmInputBox();
            xfrm.Text = "Chainage";
            xfrm.ShowDialog(this);
            xfrm.Dispose();
            double xRD;
            if (GVar.Misc.Cancel)
                return null;
            // The text is converted to an RD on the current work front gCur.WFID3. When that
            // fails, the method returns null so xShow opens nothing.
            if (!KMs.xGetRD(gCur.WFID3, GVar.PTM.Sel.Item.Trim(), out xRD))
            {
                MessageBox.Show("InValid KMtr.");
                return null;
            }
            return new frmCHTaskDetails(xRD);
        }

        /// <summary>
        /// The DPR forms work on the current phase: a DPR phase (group 102) of the form's type,
        /// picked by the user, becomes it, as frmPrjSelPTMSiteStaff sets it before it opens them.
        /// </summary>
        private bool xPickDPRPhase(string xType, string xTypeName)
        {
            string xPhID = xPickPhase("DPR Phase : " + xTypeName);
            Phase xPh;
            // An empty ID means the pick was cancelled, so no message is shown.
            if (xPhID == "") return false;
            // A valid phase must start with "102", exist in Phases, and have xType equal to the
            // requested "1" or "2". Short-circuiting means xPh is read only after xGetByID has
            // found it.
            if (!xPhID.StartsWith("102") || !Phases.xGetByID(xPhID, out xPh) || xPh.xType != xType)
            {
                MessageBox.Show("Select A DPR Phase : " + xTypeName);
                return false;
            }
            // The global current phase changes only on success and stays set for other screens
            // after the DPR form closes.
            gCur.PhSelID = xPhID;
            return true;
        }

        #endregion

        #region Generators

        /// <summary>
        /// The ID of a phase the user picks in frmRepLstPhase; "" when none is picked.
        /// </summary>
        private string xPickPhase(string xTitle)
        {
            frmRepLstPhase xfrm = new frmRepLstPhase(true, "");
            xfrm.Text = xTitle;
            xfrm.ShowDialog(this);
            xfrm.Dispose();
            // Cancel, the "-9999" item and any item starting with "SS" all count as no phase
            // picked. Anything else is looked up by name.
            if (GVar.Misc.Cancel || GVar.PTM.Sel.Item == "-9999" || GVar.PTM.Sel.Item.StartsWith("SS"))
                return "";
            return Phases.xGetIDFromName(GVar.PTM.Sel.Item);
        }

        private void mnuGenWeeklyPlan_Click(object sender, EventArgs e)
        {
            if (cmbRefPlan.SelectedIndex == -1)
            {
                MessageBox.Show("Select Ref Plan");
                return;
            }
            // Both phases are asked for in turn, and a cancel at either one stops before any
            // connection is opened.
            string xPhLinID = xPickPhase("DPR Phase : Linear");
            if (xPhLinID == "") return;
            string xPhNonLinID = xPickPhase("DPR Phase : NonLinear");
            if (xPhNonLinID == "") return;
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                // The weekly targets as Monthly Planning keeps them.
                MoPlanWeeklyDists.DownLoadAll(DBConn);
                // Output goes to whichever sheet of SpSh is active at the moment of the click.
                Worksheet WS = SpSh.Document.Worksheets.ActiveWorksheet;
                // The combo itself is passed, so the generator reads the selected plan from it.
                if (!HGReps.GenRepWeeklyPlan(DBConn, WS, cmbRefPlan, xPhLinID, xPhNonLinID, dtpDate.Value))
                    MessageBox.Show("Weekly Plan Not Generated");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void xGenMonthly(ReportDef xDef)
        {
            Cursor = Cursors.WaitCursor;
            try
            {
                IWorkbook WB = SpSh.Document;
                DevExp.CheckWBStyle(WB, "BOLD");
                // The month key is the four-digit year followed by the two-digit month, with the
                // day dropped. This report opens no database connection here.
                RepMonthly.xGenReport(WB.Worksheets.ActiveWorksheet, WB.Styles, xDef, dtpDate.Value.ToString("yyyyMM"));
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        /// <summary>
        /// An RT general report (RTGenRepDefs) for the date range picked (FrmDateRange).
        /// </summary>
        private void xGenRTGeneral(RTGenRepDef xDef)
        {
            // The dialog is disposed at once. The range is not passed to xGenRep as an argument,
            // and Cancel aborts before any connection is opened.
            using (FrmDateRange xfrm = new FrmDateRange()) xfrm.ShowDialog(this);
            if (GVar.Misc.Cancel) return;
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                IWorkbook WB = SpSh.Document;
                if (!RTGenRepGenerate.xGenRep(xDef, DBConn, WB.Worksheets.ActiveWorksheet, WB.Styles, true))
                    MessageBox.Show("Report Not Generated");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void xUpDateRD(WorkFront xWF)
        {
            if (MessageBox.Show("Update The RDs Of All Data On " + xWF.xName + " From Its Chainages ?", "", MessageBoxButtons.YesNo) != DialogResult.Yes)
                return;
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                // UpDate's boolean result decides which message is shown.
                MessageBox.Show(UpDateRD.UpDate(DBConn, xWF.xID) ? "RD Updated" : "RD Not Updated");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        private void mnuUpdateActualDates_Click(object sender, EventArgs e)
        {
            if (cmbRefPlan.SelectedIndex == -1)
            {
                MessageBox.Show("Select Ref Plan");
                return;
            }
            // The key of the selected pair is the plan's ID, while the combo displays its text.
            string xPlanID = ((KeyValuePair<string, string>)cmbRefPlan.SelectedItem).Key;
            string xDPRID = xPickPhase("DPR Phase");
            if (xDPRID == "") return;
            SqlConnection DBConn = new SqlConnection(GVar.ConnString.CQPrj);
            Cursor = Cursors.WaitCursor;
            try
            {
                DBConn.Open();
                // The actuals are set on the Ref Plan as saved, read into memory, and saved again.
                gCur.PhSelID = xPlanID;
                TasksP.RefreshAll(DBConn);
                // 'D' lets each item's own completion rule (length or quantity) decide.
                double xFactor = GVar.PTM.Task.ComplByLen ? GVar.PTM.Task.ComplLenFactor : GVar.PTM.Task.ComplQtyFactor;
                // Upload runs only if xUpdate succeeded, and a false result from either step shows
                // the Not Updated message.
                MessageBox.Show(UpdateActualDates.xUpdate(xPlanID, xDPRID, 'D', xFactor) && TasksP.UpLoadDB(DBConn) ? "Actual Dates Updated" : "Actual Dates Not Updated");
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
            finally
            {
                DBConn.Close();
                Cursor = Cursors.Default;
            }
        }

        #endregion

        private void mnuExit_Click(object sender, EventArgs e)
        {
            // Closing raises FormClosed, which logs out a planner who registered on load.
            Close();
        }
    }
}
