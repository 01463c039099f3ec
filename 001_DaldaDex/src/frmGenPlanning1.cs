/*
 * Builds a Gantt chart of planning tasks for the selected phase, shows the phase's tasks in a
 * spreadsheet tab, and exports the chart as an XML project file. Each chart button passes a style
 * and a set ID to GenChart, which clears the control and calls one of AddByWFSS, AddByItemSS or
 * AddByStrSS. These fill two static binding lists through CreateTask and AddTasks1 or AddStTasks1,
 * and the shared mID counter numbers the group rows and parents their children. The export reads
 * only those static lists, so it reflects the last chart built, and it numbers output tasks with
 * mMSPID. Combo selections are saved to and restored from the user's application-data registry.
 */
namespace DaldaDex
{
    using CQBClasses;
    using CQXML;
    using DevExpress.Spreadsheet;
    using DevExpress.Utils;
    using DevExpress.Utils.Menu;
    using DevExpress.XtraBars;
    using DevExpress.XtraEditors.Repository;
    using DevExpress.XtraGantt;
    using DevExpress.XtraGantt.Options;
    using DevExpress.XtraSpreadsheet;
    using DevExpress.XtraSpreadsheet.Menu;
    using DevExpress.XtraSpreadsheet.UI;
    using DevExpress.XtraTreeList;
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Diagnostics;
    using System.Drawing;
    using System.Globalization;
    using System.Linq;
    using System.Windows.Forms;
    using Task = CQBClasses.Task;
    using Resource = CQBClasses.Resource;
    using Exception = System.Exception;

    /// <summary>
    /// The chart rows and links are kept in static fields, so they are shared by every open
    /// instance of this form. The task list and the ID counter are per instance.
    /// </summary>
    public class frmGenPlanning1 : Form
    {
        //************************* Form Level Variables ******************//
        private static BindingList<DXTask> mLstDXTasks;
        /// <summary>
        /// Together with mLstDXTasks, this holds the rows and links bound to the Gantt control.
        /// Load creates both lists and GenChart replaces them. The XML export reads them back, so
        /// exporting before any chart is built sees empty lists.
        /// </summary>
        private static BindingList<DXDependency> mLstDXDependency;
        /// <summary>
        /// Running number given to each exported task. btnExportToXML_Click resets it to 0, and
        /// each loader raises it by one per task, so the numbers follow the order in which xLoadXML
        /// calls the loaders.
        /// </summary>
        private static int mMSPID;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.TabControl TC;
        private System.Windows.Forms.TabPage tabGantt;
        private System.Windows.Forms.Button btnGenChartByWF;
        private System.Windows.Forms.Button btnExportToXML;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.Button btnShow;
        private DevExpress.XtraGantt.GanttControl ganttControl;
        private System.Windows.Forms.OpenFileDialog mOpenFile;
        private System.Windows.Forms.Button btnGenChartByItem;
        private System.Windows.Forms.ComboBox cmbPhases;
        private System.Windows.Forms.ComboBox cmbWFSS;
        private System.Windows.Forms.TabPage tabDataViewer;
        private DevExpress.XtraSpreadsheet.SpreadsheetControl SpShDV;
        private DevExpress.XtraBars.BarManager barManager1;
        private DevExpress.XtraSpreadsheet.UI.StatusBar statusBar1;
        private DevExpress.XtraSpreadsheet.UI.ProgressBarItem progressBarItem1;
        private DevExpress.XtraSpreadsheet.UI.EndModeInfoStaticItem endModeInfoStaticItem1;
        private DevExpress.XtraSpreadsheet.UI.AverageInfoStaticItem averageInfoStaticItem1;
        private DevExpress.XtraSpreadsheet.UI.CountInfoStaticItem countInfoStaticItem1;
        private DevExpress.XtraSpreadsheet.UI.NumericalCountInfoStaticItem numericalCountInfoStaticItem1;
        private DevExpress.XtraSpreadsheet.UI.MinInfoStaticItem minInfoStaticItem1;
        private DevExpress.XtraSpreadsheet.UI.MaxInfoStaticItem maxInfoStaticItem1;
        private DevExpress.XtraSpreadsheet.UI.SumInfoStaticItem sumInfoStaticItem1;
        private DevExpress.XtraSpreadsheet.UI.ZoomEditItem zoomEditItem1;
        private DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar repositoryItemZoomTrackBar1;
        private DevExpress.XtraSpreadsheet.UI.ShowZoomButtonItem showZoomButtonItem1;
        private DevExpress.XtraBars.BarDockControl barDockControlTop;
        private DevExpress.XtraBars.BarDockControl barDockControlBottom;
        private DevExpress.XtraBars.BarDockControl barDockControlLeft;
        private DevExpress.XtraBars.BarDockControl barDockControlRight;
        private DevExpress.XtraSpreadsheet.UI.SpreadsheetBarController spreadsheetBarController1;
        private DevExpress.XtraEditors.Repository.RepositoryItemProgressBar repositoryItemProgressBar1;
        private System.Windows.Forms.ComboBox cmbItemSS;
        private System.Windows.Forms.ComboBox cmbStrSS;
        private System.Windows.Forms.Button btnGenChartByStr;
        /// <summary>
        /// Filled by GenChart from TasksP.GetList for the current phase. The Add methods fetch
        /// their own copy of the same list.
        /// </summary>
        private List<Task> mLstTasks = new List<Task>();
        /// <summary>
        /// Last Id given to a group row. Each Add method resets it to 0 and takes ++mID for every
        /// WorkFront, item or structure row, so group rows get Ids 1, 2, 3 and so on. AddTasks1 and
        /// AddStTasks1 read it as the parent Id, so they must run straight after the CreateTask
        /// that used it.
        /// </summary>
        private int mID = 1;
        public frmGenPlanning1()
        {
            // Builds the controls and wires every event handler, including Load, before any
            // handler can run.
            this.InitializeComponent();
        }

        //================= Form level Methods===================================//
        private void frmGenPlanning_Load(object sender, EventArgs e)
        {
            // Any failure while filling or restoring is shown in a message box. The binding lists
            // below are then left unset.
            try
            {
                // The combos are filled before the saved selections are applied, because a saved
                // value can only select an entry that is already in the list.
                Phases.PopCmb(this.cmbPhases, "101", "1-2");
                SSs.xPopCombo(this.cmbWFSS, "WF", false);
                SSs.xPopCombo(cmbItemSS, "Item", false);
                SSs.xPopCombo(cmbStrSS, "Structure", false);

                // The saved value is an ID. The entry is rebuilt as a key/name pair, and
                // KeyValuePair equality compares both parts, so a saved ID selects nothing if its
                // looked-up name differs from the combo's entry. An empty string means nothing was
                // saved.
                string xV = Application.UserAppDataRegistry.GetValue("GanttPhase", "").ToString();
                // Setting SelectedItem raises cmbPhases_SelectedIndexChanged, which writes the
                // same ID back to the registry and sets gCur.PhSelID.
                if(xV != "") { cmbPhases.SelectedItem = new KeyValuePair<string, string>(xV, Phases.xGetNameFromID(xV)); }

                xV = Application.UserAppDataRegistry.GetValue("GanttWFSS", "").ToString();
                if (xV != "") { cmbWFSS.SelectedItem = new KeyValuePair<string, string>(xV, SSs.xGetNameFromID(xV)); }

                xV = Application.UserAppDataRegistry.GetValue("GanttItemSS", "").ToString();
                if (xV != "") { cmbItemSS.SelectedItem = new KeyValuePair<string, string>(xV, SSs.xGetNameFromID(xV)); }

                xV = Application.UserAppDataRegistry.GetValue("GanttStrSS", "").ToString();
                if (xV != "") { cmbStrSS.SelectedItem = new KeyValuePair<string, string>(xV, SSs.xGetNameFromID(xV)); }

                // DECLARATION STARTS
                mLstDXDependency = new BindingList<DXDependency>();
                // Both lists must exist before CreateTask or AddTasks1 add to them. GenChart
                // replaces them again on each build.
                mLstDXTasks = new BindingList<DXTask>();
                WindowState = FormWindowState.Maximized;
                // DECLARATION ENDS
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
            }
        }

        

        private void SetGanttChart()
        {
           
        }

        /// <summary>
        /// Bound to the "Generate Chart By WF" button. Nothing happens unless both a phase and a
        /// WorkFront set are selected. The phase ID goes into gCur.PhSelID before the chart is
        /// built.
        /// </summary>
        private void btnGenChart_Click(object sender, EventArgs e)
        {
            try
            {
                if ((cmbPhases.SelectedItem == null) || (cmbWFSS.SelectedItem == null)) { return; }
                gCur.PhSelID = ((KeyValuePair<string, string>)cmbPhases.SelectedItem).Key;
                string xWFSSID = ((KeyValuePair<string, string>)cmbWFSS.SelectedItem).Key;
                GenChart("WF-SS", xWFSSID);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Rebuilds the chart in three steps: clear the control and set field mappings, fill the
        /// lists through the Add method chosen by xStyle, then bind the lists and set up the
        /// columns. A style other than the three named values adds no rows, and an empty chart is
        /// bound.
        /// </summary>
        private void GenChart(string xStyle, string xSSID)
        {
            try
            {
                // New lists, rather than cleared ones, so the control lets go of the old data when
                // DataSource and DependencySource are set to null.
                mLstDXTasks = new BindingList<DXTask>();
                mLstDXDependency = new BindingList<DXDependency>();
                ganttControl.ClearNodes();
                ganttControl.DataBindings.Clear();
                ganttControl.DataSource = null;
                ganttControl.DependencySource = null;
                ganttControl.Refresh();

                // These names must match the DXTask and DXDependency properties set in CreateTask
                // and AddTasks1. The ParentId links let group rows nest their child tasks in the
                // tree.
                ganttControl.TreeListMappings.KeyFieldName = "Id";
                ganttControl.TreeListMappings.ParentFieldName = "ParentId";
                ganttControl.ChartMappings.TextFieldName = "Name";
                ganttControl.ChartMappings.StartDateFieldName = "StartTime";
                ganttControl.ChartMappings.FinishDateFieldName = "EndTime";
                ganttControl.ChartMappings.DurationFieldName = "Duration";
                ganttControl.ChartMappings.BaselineStartDateFieldName = "BaselineStartDate";
                ganttControl.ChartMappings.BaselineFinishDateFieldName = "BaselineFinishDate";
                ganttControl.DependencyMappings.PredecessorFieldName = "PredecessorID";
                ganttControl.DependencyMappings.SuccessorFieldName = "SuccessorID";
                ganttControl.DependencyMappings.TypeFieldName = "DependencyType";
                ganttControl.DependencyMappings.LagFieldName = "TimeLag";
                ganttControl.OptionsBehavior.Editable = true;
                ganttControl.OptionsBehavior.EditingMode = TreeListEditingMode.EditForm;
                ganttControl.OptionsBehavior.EditorShowMode = TreeListEditorShowMode.Click;
                // Manual schedule mode, so the control draws tasks at the dates given and does not
                // move them to satisfy dependencies.
                ganttControl.OptionsBehavior.ScheduleMode = ScheduleMode.Manual;
                ganttControl.OptionsBehavior.ReadOnly = false;
                ganttControl.OptionsCustomization.AllowModifyDependencies = DefaultBoolean.True;
                ganttControl.OptionsCustomization.AllowModifyTasks = DefaultBoolean.True;
                ganttControl.OptionsEditForm.BindingMode = EditFormBindingMode.Direct;
                ganttControl.OptionsEditForm.ShowOnDoubleClick = DefaultBoolean.True;
                ganttControl.OptionsMainTimeRuler.MinUnit = GanttTimescaleUnit.Month;

                DateTime xPrjSD = DateTime.Now;
                DateTime xPrjED = DateTime.Now;
                // Project dates are stored as yyyyMMdd text. If either date fails to parse, the
                // method returns with the control already cleared and nothing bound.
                if (!DateTime.TryParseExact(GVar.PTM.Prj.StartDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xPrjSD)) { return; }
                if (!DateTime.TryParseExact(GVar.PTM.Prj.EndDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xPrjED)) { return; }
                // Get Query Result and create Task Gannt Chart

                mLstTasks = TasksP.GetList(gCur.PhID0);
                if (xStyle == "WF-SS") 
                { 
                    AddByWFSS(xSSID);
                }
                else if (xStyle == "Item-SS")
                {
                    AddByItemSS(xSSID);
                }
                else if (xStyle == "Str-SS")
                {
                    AddByStrSS(xSSID);
                }
                // Binding comes after all rows and links have been added, so the control reads
                // complete lists.
                ganttControl.DataSource = mLstDXTasks;
                ganttControl.DependencySource = mLstDXDependency;

                // Columns are looked up by DXTask property name, so these settings are made only
                // after the data source is bound.
                ganttControl.Columns["Duration"].Format.FormatType = FormatType.DateTime;
                ganttControl.Columns["Duration"].Format.FormatString = "dd";
                ganttControl.Columns["Name"].VisibleIndex = 0;
                ganttControl.Columns["StartTime"].VisibleIndex = 1;
                ganttControl.Columns["EndTime"].VisibleIndex = 2;
                ganttControl.Columns["Duration"].VisibleIndex = 3;
                ganttControl.Columns["Name"].Width = 200;
                ganttControl.Columns["StartTime"].Width = 50;
                ganttControl.Columns["EndTime"].Width = 50;
                ganttControl.Columns["Duration"].Width = 20;
                ganttControl.Columns["BaselineStartDate"].Visible = false;
                ganttControl.Columns["BaselineFinishDate"].Visible = false;
                ganttControl.Columns["Progress"].Visible = false;
                ganttControl.HorzScrollVisibility = ScrollVisibility.Auto;
                ganttControl.VertScrollVisibility = ScrollVisibility.Auto;
                // These ruler units replace the Month minimum set earlier in this method.
                ganttControl.OptionsMainTimeRuler.Unit = GanttTimescaleUnit.Day;
                ganttControl.OptionsMainTimeRuler.MinUnit = GanttTimescaleUnit.Day;
                ganttControl.OptionsMainTimeRuler.MaxUnit = GanttTimescaleUnit.Year;
                ganttControl.BackColor = Color.AliceBlue;
                ganttControl.OptionsView.EnableAppearanceEvenRow = true;
                // Scales the timeline from the parsed project start date.
                ganttControl.ScheduleFromStartDate(xPrjSD);
                ganttControl.Refresh();
                ganttControl.ExpandAll();
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Builds a three-level tree: WorkFront rows under parent 0, item rows under each
        /// WorkFront, and the tasks under each item. For example, WorkFront A with items X and Y
        /// gives A Id 1, X Id 2 with parent 1 and its tasks under 2, then Y Id 3 with parent 1.
        /// </summary>
        private void AddByWFSS(string WFSSId)
        {
            try
            {
                List<Task> xLstAvailableTasks = TasksP.GetList(gCur.PhID0);
                DateTime xStartDate1 = DateTime.Now; DateTime xEndDate1 = DateTime.Now;
                DateTime xStartDate2 = DateTime.Now; DateTime xEndDate2 = DateTime.Now;

                // Member IDs of the selected set. Members with no WorkFront record, no tasks in
                // the phase, or unparseable dates are skipped and use no Id.
                List<string> xLstWF = SSs.xGetLstSSMemberID_BySSID(WFSSId);
                // xPID keeps the starting value 0, so every WorkFront row becomes a top-level
                // node.
                mID = 0;
                int xPID = mID;
                for (int i = 0; i < xLstWF.Count; i++) 
                {
                    WorkFront xWF = new WorkFront();
                    if (WorkFronts.xGetByID(xLstWF[i], out xWF))
                    {
                        List<Task> xLstWFTasks = xLstAvailableTasks.FindAll(p => p.xWFID9 == xLstWF[i]);
                        if (xLstWFTasks.Count == 0) { continue; }
                        // Dates are eight-digit yyyyMMdd strings, so sorted text is in date order.
                        // The group spans from the earliest start to the latest end of its tasks.
                        // For example, starts 20240305 and 20240110 with ends 20240320 and
                        // 20240401 give a span from 20240110 to 20240401.
                        string xLWFDate = xLstWFTasks.Select(p => p.xDateFrom).Distinct().OrderBy(p => p).Select(p => p).First();
                        string xHWFDate = xLstWFTasks.Select(p => p.xDateTo).Distinct().OrderBy(p => p).Select(p => p).Last();
                        if ((DateTime.TryParseExact(xLWFDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xStartDate1))
                            && (DateTime.TryParseExact(xHWFDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xEndDate1)))
                        {
                            int xID = ++mID;
                            CreateTask(xID, xPID, xWF.xName, xStartDate1, xEndDate1);  // Master

                            // Items linked to this WorkFront. Each item row covers only this
                            // WorkFront's tasks for that item, so the same item can appear under
                            // several WorkFronts.
                            List<string> xLstWFItems = WFItems.GetListByWFID9(xWF.xID).Select(p => p.ItemId).ToList();
                            for (int j = 0; j < xLstWFItems.Count; j++)
                            {
                                Resource xRsc = new Resource();
                                if (Resources.xGetByID(xLstWFItems[j], out xRsc))
                                {
                                    List<Task> xLstWFItemTasks = xLstWFTasks.FindAll(p => p.xItemID == xLstWFItems[j]);
                                    if (xLstWFItemTasks.Count == 0) { continue; }
                                    string xLWFItemDate = xLstWFItemTasks.Select(p => p.xDateFrom).Distinct().OrderBy(p => p).Select(p => p).First();
                                    string xHWFItemDate = xLstWFItemTasks.Select(p => p.xDateTo).Distinct().OrderBy(p => p).Select(p => p).Last();
                                    if ((DateTime.TryParseExact(xLWFItemDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xStartDate2))
                                        && (DateTime.TryParseExact(xHWFItemDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xEndDate2)))
                                    {
                                        int xPID1 = ++mID;
                                        // The item row is created and mID holds its Id before
                                        // AddTasks1 runs, so the tasks nest under it.
                                        CreateTask(xPID1, xID, xRsc.xName, xStartDate2, xEndDate2); // Master
                                        AddTasks1(xLstWFItemTasks, xRsc.xName);
                                    }

                                }
                            }
                        }
                    }    
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Same tree as AddByWFSS with the levels swapped: item rows at the top, then the item's
        /// WorkFronts from WFItems, then the tasks for each item and WorkFront pair.
        /// </summary>
        private void AddByItemSS(string ItemSSId)
        {
            try
            {
                List<Task> xLstAvailableTasks = TasksP.GetList(gCur.PhID0);
                DateTime xStartDate1 = DateTime.Now;
                DateTime xEndDate1 = DateTime.Now;
                DateTime xStartDate2 = DateTime.Now;
                DateTime xEndDate2 = DateTime.Now;

                List<string> xLstItem = SSs.xGetLstSSMemberID_BySSID(ItemSSId);
                mID = 0;
                int xPID = mID;
                for (int i = 0; i < xLstItem.Count; i++)
                {
                    Resource xRsc = new Resource();
                    if (Resources.xGetByID(xLstItem[i], out xRsc))
                    {
                        List<Task> xLstItemTasks = xLstAvailableTasks.FindAll(p => p.xItemID == xLstItem[i]);
                        if (xLstItemTasks.Count == 0) { continue; }
                        string xLWFDate = xLstItemTasks.Select(p => p.xDateFrom).Distinct().OrderBy(p => p).Select(p => p).First();
                        string xHWFDate = xLstItemTasks.Select(p => p.xDateTo).Distinct().OrderBy(p => p).Select(p => p).Last();
                        if ((DateTime.TryParseExact(xLWFDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xStartDate1))
                            && (DateTime.TryParseExact(xHWFDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xEndDate1)))
                        {
                            int xID = ++mID;
                            CreateTask(xID, xPID, xRsc.xName, xStartDate1, xEndDate1);  // Master

                            // WorkFronts that WFItems links to this item. A WorkFront whose record
                            // is missing, or that has none of this item's tasks, is skipped.
                            List<string> xLstItemWFs = WFItems.xGetLstWFID9ByItemID(xRsc.xID);
                            for (int j = 0; j < xLstItemWFs.Count; j++)
                            {
                                WorkFront xWF = new WorkFront();
                                if (WorkFronts.xGetByID(xLstItemWFs[j], out xWF))
                                {
                                    List<Task> xLstItemWFTasks = xLstItemTasks.FindAll(p => p.xWFID9 == xLstItemWFs[j]);
                                    if (xLstItemWFTasks.Count == 0) { continue; }
                                    string xWFDate1 = xLstItemWFTasks.Select(p => p.xDateFrom).Distinct().OrderBy(p => p).Select(p => p).First();
                                    string xWFDate2 = xLstItemWFTasks.Select(p => p.xDateTo).Distinct().OrderBy(p => p).Select(p => p).Last();
                                    if ((DateTime.TryParseExact(xWFDate1, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xStartDate2))
                                        && (DateTime.TryParseExact(xWFDate2, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xEndDate2)))
                                    {
                                        int xPID1 = ++mID;
                                        CreateTask(xPID1, xID, xWF.xName, xStartDate2, xEndDate2); // Master
                                        // The WorkFront name is passed as the label prefix, so
                                        // each task here reads "WorkFront : from : to".
                                        AddTasks1(xLstItemWFTasks, xWF.xName);
                                    }

                                }
                            }
                        }
                    }
                }

            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Structure rows at the top, then WorkFronts, then tasks. Tasks are matched to a structure
        /// by xSTId and then to a WorkFront by xWFID9.
        /// </summary>
        private void AddByStrSS(string StrSSId)
        {
            try
            {
                List<Task> xLstAvailableTasks = TasksP.GetList(gCur.PhID0);
                DateTime xStartDate1 = DateTime.Now;
                DateTime xEndDate1 = DateTime.Now;
                DateTime xStartDate2 = DateTime.Now;
                DateTime xEndDate2 = DateTime.Now;

                List<string> xLstStr = SSs.xGetLstSSMemberID_BySSID(StrSSId);
                mID = 0;
                int xPID = mID;
                for (int i = 0; i < xLstStr.Count; i++)
                {
                    Structure xStr = new Structure();
                    if (Structures.GetByID(xLstStr[i], out xStr))
                    {
                        List<Task> xLstStrTasks = xLstAvailableTasks.FindAll(p => p.xSTId == xLstStr[i]);
                        if (xLstStrTasks.Count == 0) { continue; }
                        string xLWFDate = xLstStrTasks.Select(p => p.xDateFrom).Distinct().OrderBy(p => p).Select(p => p).First();
                        string xHWFDate = xLstStrTasks.Select(p => p.xDateTo).Distinct().OrderBy(p => p).Select(p => p).Last();
                        if ((DateTime.TryParseExact(xLWFDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xStartDate1))
                            && (DateTime.TryParseExact(xHWFDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xEndDate1)))
                        {
                            int xID = ++mID;
                            CreateTask(xID, xPID, xStr.xName, xStartDate1, xEndDate1);  // Master

                            // WorkFronts for this structure come from STWFs, filtered by
                            // gCur.WFID3 and the structure's xId9, not from WFItems.
                            List<string> xLstStWFs = STWFs.xGetListByStID9(gCur.WFID3, xStr.xId9).Select(p => p.xWFID9).ToList();
                            for (int j = 0; j < xLstStWFs.Count; j++)
                            {
                                WorkFront xWF = new WorkFront();
                                if (WorkFronts.xGetByID(xLstStWFs[j], out xWF))
                                {
                                    List<Task> xLstStWFTasks = xLstStrTasks.FindAll(p => p.xWFID9 == xLstStWFs[j]);
                                    if (xLstStWFTasks.Count == 0) { continue; }
                                    string xWFDate1 = xLstStWFTasks.Select(p => p.xDateFrom).Distinct().OrderBy(p => p).Select(p => p).First();
                                    string xWFDate2 = xLstStWFTasks.Select(p => p.xDateTo).Distinct().OrderBy(p => p).Select(p => p).Last();
                                    if ((DateTime.TryParseExact(xWFDate1, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xStartDate2))
                                        && (DateTime.TryParseExact(xWFDate2, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xEndDate2)))
                                    {
                                        int xPID1 = ++mID;
                                        CreateTask(xPID1, xID, xWF.xName, xStartDate2, xEndDate2); // Master
                                        // AddStTasks1 labels each task with the structure,
                                        // WorkFront and item names, because tasks at this level
                                        // can belong to different items.
                                        AddStTasks1(xLstStWFTasks, xStr, xWF.xName);
                                    }

                                }
                            }
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Adds each task under the group row whose Id is the current mID, using the task's own xID
        /// as its chart Id. It also turns each parent link into a dependency with that task as
        /// successor. A task whose dates fail to parse gets no row and no links.
        /// </summary>
        private void AddTasks1(List<Task> xLstWFItemTasks, string xItemName)
        {
            try
            {
                DateTime xStartDate = DateTime.Now;
                DateTime xEndDate = DateTime.Now;
                int xPID = mID;
                for (int xID2 = 0; xID2 < xLstWFItemTasks.Count; xID2++)
                {
                    Task xTask = xLstWFItemTasks[xID2];
                    if ((DateTime.TryParseExact(xTask.xDateFrom, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xStartDate))
                        && (DateTime.TryParseExact(xTask.xDateTo, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xEndDate)))
                    {
                        // The label is the prefix passed in, then the task's from and to
                        // distances, joined by " : ".
                        string xName = xItemName + " : " + xTask.xKMtrFrom + " : " + xTask.xKMtrTo; //Child                        
                        CreateTask(Convert.ToInt32(xTask.xID), xPID, xName, xStartDate, xEndDate);
                        for (int j = 0; j < xTask.xParents.Count; j++)
                        {
                            LinkTask xLnk = xTask.xParents[j];
                            DXDependency xLnk1 = new DXDependency();
                            // Link styles map to Gantt types: End-End is FinishToFinish, End-Start
                            // is FinishToStart, Start-Start is StartToStart and Start-End is
                            // StartToFinish. Any other style skips that link without adding a
                            // dependency.
                            if (xLnk.xLinkStyle == "End-End") { xLnk1.DependencyType = DevExpress.XtraGantt.DependencyType.FinishToFinish; }
                            else if (xLnk.xLinkStyle == "End-Start") { xLnk1.DependencyType = DevExpress.XtraGantt.DependencyType.FinishToStart; }
                            else if (xLnk.xLinkStyle == "Start-Start") { xLnk1.DependencyType = DevExpress.XtraGantt.DependencyType.StartToStart; }
                            else if (xLnk.xLinkStyle == "Start-End") { xLnk1.DependencyType = DevExpress.XtraGantt.DependencyType.StartToFinish; }
                            else { continue; }
                            xLnk1.PredecessorID = Convert.ToInt32(xLnk.xParentTaskID); xLnk1.SuccessorID = Convert.ToInt32(xTask.xID);
                            // The delay is in whole or fractional days. For example, xDelayDays 2
                            // gives a lag of two days.
                            xLnk1.TimeLag = TimeSpan.FromDays(xLnk.xDelayDays);
                            mLstDXDependency.Add(xLnk1);
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Works like AddTasks1 but builds each task's label from the structure, the WorkFront and
        /// the task's item name. Parent links become dependencies by the same mapping.
        /// </summary>
        private void AddStTasks1(List<Task> xLstTasks, Structure xStr, string WFName)
        {
            try
            {
                DateTime xStartDate = DateTime.Now;
                DateTime xEndDate = DateTime.Now;
                int xPID = mID;
                for (int xID2 = 0; xID2 < xLstTasks.Count; xID2++)
                {
                    Task xTask = xLstTasks[xID2];
                    if ((DateTime.TryParseExact(xTask.xDateFrom, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xStartDate))
                        && (DateTime.TryParseExact(xTask.xDateTo, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out xEndDate)))
                    {
                        string xName = xStr.xName + " : " + WFName + " : " + Resources.xGetNameFromID(xTask.xItemID); //Child                        
                        CreateTask(Convert.ToInt32(xTask.xID), xPID, xName, xStartDate, xEndDate);
                        for (int j = 0; j < xTask.xParents.Count; j++)
                        {
                            LinkTask xLnk = xTask.xParents[j];
                            DXDependency xLnk1 = new DXDependency();
                            if (xLnk.xLinkStyle == "End-End") { xLnk1.DependencyType = DevExpress.XtraGantt.DependencyType.FinishToFinish; }
                            else if (xLnk.xLinkStyle == "End-Start") { xLnk1.DependencyType = DevExpress.XtraGantt.DependencyType.FinishToStart; }
                            else if (xLnk.xLinkStyle == "Start-Start") { xLnk1.DependencyType = DevExpress.XtraGantt.DependencyType.StartToStart; }
                            else if (xLnk.xLinkStyle == "Start-End") { xLnk1.DependencyType = DevExpress.XtraGantt.DependencyType.StartToFinish; }
                            else { continue; }
                            xLnk1.PredecessorID = Convert.ToInt32(xLnk.xParentTaskID); xLnk1.SuccessorID = Convert.ToInt32(xTask.xID);
                            xLnk1.TimeLag = TimeSpan.FromDays(xLnk.xDelayDays);
                            mLstDXDependency.Add(xLnk1);
                        }
                    }
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Adds one row to mLstDXTasks. Duration is end minus start, so 20240110 to 20240113 gives
        /// three days and a same-day task gives zero. ParentId 0 makes a top-level row.
        /// </summary>
        private void CreateTask(int xID, int xPID, string xName, DateTime xWFStartDate, DateTime xWFEndDate)
        {
            try
            {
                DXTask xDXTask = new DXTask();
                xDXTask.Id = xID;
                xDXTask.ParentId = xPID;
                xDXTask.Name = xName;
                xDXTask.StartTime = xWFStartDate;
                xDXTask.EndTime = xWFEndDate;
                xDXTask.Duration = xWFEndDate.Subtract(xWFStartDate);
                mLstDXTasks.Add(xDXTask);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// The spreadsheet is refilled each time the Data Viewer tab is selected, so it always
        /// shows the phase's current tasks.
        /// </summary>
        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (this.TC.SelectedTab == tabDataViewer)
                {
                    this.PopTasks();
                }
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Lists the phase's tasks grouped by WorkFront and then by item, one row each. The columns
        /// are task ID, WorkFront name, item name and from distance. Writing starts at row index 1,
        /// because xRIdx is raised before each write. Any error stops the fill silently.
        /// </summary>
        private void PopTasks()
        {
            try
            {
                SpShDV.BeginUpdate();
                Worksheet xWs = this.SpShDV.ActiveWorksheet;
                // Clears the earlier output, so a shorter list does not leave old rows behind.
                xWs.GetUsedRange().Clear();
                List<Task> xLstTasks = TasksP.GetList(gCur.PhID0);
                List<WorkFront> xLstWF = WorkFronts.xGetLstFromIDLst(xLstTasks.Select(p => p.xWFID9).ToList());

                int xRIdx = 0;
                for (int i = 0; i < xLstWF.Count; i++)
                {
                    List<Task> xLstWFTasks = xLstTasks.FindAll(p => p.xWFID9 == xLstWF[i].xID);
                    List<Resource> xLstWFItem = Resources.xGetLstFromLstID(xLstWFTasks.Select(p => p.xItemID).ToList());
                    for (int j = 0; j < xLstWFItem.Count; j++)
                    {
                        List<Task> xLstTasks1 = xLstWFTasks.FindAll(p => p.xItemID == xLstWFItem[j].xID);
                        for (int k = 0; k < xLstTasks1.Count; k++)
                        {
                            xRIdx++;
                            Row xR1 = xWs.Rows[xRIdx];
                            xR1[0].Value = xLstTasks1[k].xID.ToString();
                            xR1[1].Value = xLstWF[i].xName;
                            xR1[2].Value = xLstWFItem[j].xName;
                            xR1[3].Value = xLstTasks1[k].xKMtrFrom;
                        }
                    }
                }
            }
            catch { }
            finally
            {
                // Runs even after an error, so the BeginUpdate above is always matched.
                this.SpShDV.EndUpdate();
            }
        }

        private void btnShow_Click(object sender, EventArgs e)
        {
        }
        private void ganttControl_TaskFinishDateModified(object sender, DevExpress.XtraGantt.TaskFinishModifiedEventArgs e)
        {
        }

        /// <summary>
        /// A failed write of the file is shown by xExportToXML; any other failure ends the export
        /// silently, with no message.
        /// </summary>
        private void btnExportToXML_Click(object sender, EventArgs e)
        {
            try
            {
                // Resets the running number so each export starts again from 1.
                mMSPID = 0;
                List<string> xLoadData = xLoadXMLProjectData();
                CQXML.Calendar xXmlCal = xLoadXMLCalender();
                
                Project xProject = new Project();
                String xTNFF = GVar.Path.DataFile + "GenPlanning.xml";
                // The task list is built from the static chart lists, so it reflects the last
                // chart generated on this form.
                List<CQXML.Task> xLoadedXmlTaskLst = xLoadXML();
                xProject.xExportToXML(xLoadData, xLoadedXmlTaskLst, xXmlCal, xTNFF);
                // Post-processes the file that xExportToXML just wrote at the same path.
                xProject.xRemoveUnWantedTags(xTNFF);
            }
            catch { }            
        }

        /// <summary>
        /// Any failure gives an empty list instead of the five values.
        /// </summary>
        private static List<string> xLoadXMLProjectData()
        {
            try
            {
                // Project name twice, today's date, then the project's start and end dates, all
                // converted for export. A plain list carries no names, so this order matters.
                List<string> xPrjData = new List<string>()
                {
                    GVar.PTM.Prj.Name, GVar.PTM.Prj.Name,
                    PTMFunctions.ConvertDateForMSP(DateTime.Now.ToString("yyyyMMdd")),
                    PTMFunctions.ConvertDateForMSP(GVar.PTM.Prj.StartDate), PTMFunctions.ConvertDateForMSP(GVar.PTM.Prj.EndDate)
                };
                return xPrjData;
            }
            catch { return new List<string>(); }
        }

        /// <summary>
        /// Sets each of the days "1" through "7" to "1". On failure it returns a calendar with no
        /// days set.
        /// </summary>
        private static CQXML.Calendar xLoadXMLCalender()
        {
            try
            {
                CQXML.Calendar xXMLCalender = new CQXML.Calendar();
                for (int i = 0; i < 7; i++) { xXMLCalender.SetWeekDay((i + 1).ToString(), "1"); }
                return xXMLCalender;
            }
            catch { return new CQXML.Calendar(); }
        }

        /// <summary>
        /// Order matters: the project task first, then the total task, then the preliminary, road
        /// and structure groups. mMSPID is numbered in this order, and each loader returns an empty
        /// list on failure, so one failing group does not stop the others.
        /// </summary>
        private List<CQXML.Task> xLoadXML()
        {
            try
            {
                List<CQXML.Task> xLstXMLTasks = new List<CQXML.Task>()
                {
                    xLoadMainPrjTask(),
                    xLoadTotalPrjTask()
                };
                xLstXMLTasks.AddRange(xLoadPrilimeryTask());
                xLstXMLTasks.AddRange(xLoadRoadTask());
                xLstXMLTasks.AddRange(xLoadStrTask());
                return xLstXMLTasks;
            }
            catch { return new List<CQXML.Task>(); }
        }

        /// <summary>
        /// Fixed root task with ID and number "0", dated from the project's start to its end. On
        /// failure it returns a default task.
        /// </summary>
        private CQXML.Task xLoadMainPrjTask()
        {
            try
            {
                CQXML.Task xMainPrj = new CQXML.Task("0", "0", "Project", "1", "0", "0", "0")
                {
                    Start = PTMFunctions.ConvertDateForMSP(GVar.PTM.Prj.StartDate),
                    Finish = PTMFunctions.ConvertDateForMSP(GVar.PTM.Prj.EndDate)
                };
                return xMainPrj;
            }
            catch { return new CQXML.Task(); }
        }

        /// <summary>
        /// Looks for the chart row with Id 100000 and gives it the next running number. If no such
        /// row exists, Find returns null, reading Id throws, and a default task is returned.
        /// </summary>
        private CQXML.Task xLoadTotalPrjTask()
        {
            try
            {
                DXTask xPDXTask = mLstDXTasks.ToList().Find(p => p.Id.ToString() == "100000");
                mMSPID++;
                int xID = xPDXTask.Id;
                CQXML.Task xPrjInfo = new CQXML.Task(xID.ToString(), mMSPID.ToString(), xPDXTask.Name, "1", "1", "1", "1");
                return xPrjInfo;
            }
            catch { return new CQXML.Task(); }
        }

        /// <summary>
        /// Takes every chart row whose Id text starts with "1", except 100000, in list order. These
        /// get WBS "1.1", "1.2" and so on. Ids 1 through 9 from the Add methods also start with "1"
        /// only when they are 1, and 10 to 19 match too.
        /// </summary>
        private List<CQXML.Task> xLoadPrilimeryTask()
        {
            try
            {
                List<DXTask> xDXTasks = mLstDXTasks.ToList().FindAll(p => p.Id.ToString().Substring(0, 1) == "1").ToList();
                xDXTasks.RemoveAll(p => p.Id == 100000);
                List<CQXML.Task> xLstXMLTasks = new List<CQXML.Task>();
                for (int i = 0; i < xDXTasks.Count; i++)
                {
                    string xWBS = "1." + (i + 1).ToString();
                    mMSPID++;
                    CQXML.Task xPrjInfo = new CQXML.Task(xDXTasks[i].Id.ToString(), mMSPID.ToString(), xDXTasks[i].Name, "1", xWBS, "2", i.ToString());
                    xPrjInfo.SetTaskDate
                        (
                            PTMFunctions.ConvertDateForMSP(xDXTasks[i].StartTime.ToString("yyyyMMdd")),
                            PTMFunctions.ConvertDateForMSP(xDXTasks[i].EndTime.ToString("yyyyMMdd")),
                            (xDXTasks[i].Duration.TotalDays * 8.0).ToString()
                        );
                    xPrjInfo.PredecessorLinks = xAddPredessesor(xDXTasks[i].Id);
                    xLstXMLTasks.Add(xPrjInfo);
                }
                return xLstXMLTasks;
            }
            catch { return new List<CQXML.Task>(); }
        }

        /// <summary>
        /// Takes rows whose Id starts with "2" and ends in "000", sorted by Id, and numbers them
        /// WBS "1.100", "1.101" and so on. Each one is followed by its children. For example,
        /// 205000 pulls the rows starting "205" into "1.100.0", "1.100.1" and so on.
        /// </summary>
        private List<CQXML.Task> xLoadRoadTask()
        {
            try
            {
                List<DXTask> xDXTasks = mLstDXTasks.ToList().FindAll
                    (
                        p => 
                        p.Id.ToString().Substring(0,1) == "2" && 
                        p.Id.ToString().EndsWith("000")
                    ).ToList();
                xDXTasks = xDXTasks.OrderBy(p => p.Id).ToList();
                List<CQXML.Task> xLstXMLTasks = new List<CQXML.Task>();
                for (int i = 0; i < xDXTasks.Count; i++)
                {
                    string xWBS = "1." + (i + 100).ToString();
                    mMSPID++;
                    CQXML.Task xPrjInfo = new CQXML.Task(xDXTasks[i].Id.ToString(), mMSPID.ToString(), xDXTasks[i].Name, "1", xWBS, "2", i.ToString());
                    xPrjInfo.SetTaskDate
                        (
                            PTMFunctions.ConvertDateForMSP(xDXTasks[i].StartTime.ToString("yyyyMMdd")),
                            PTMFunctions.ConvertDateForMSP(xDXTasks[i].EndTime.ToString("yyyyMMdd")),
                            (xDXTasks[i].Duration.TotalDays * 8.0).ToString()
                        );
                    xLstXMLTasks.Add(xPrjInfo);
                    // The first three digits of the Id pick the children, and the WBS prefix gains
                    // a trailing dot.
                    xLstXMLTasks.AddRange(xLoadRoadTask1(xDXTasks[i].Id.ToString().Substring(0,3), xWBS + "."));
                }
                return xLstXMLTasks;
            }
            catch { return new List<CQXML.Task>(); }
        }

        /// <summary>
        /// Rows whose Id text starts with xID3 and does not end in "000", numbered from 0 under the
        /// given WBS prefix, at outline level "3". Each carries its predecessor links.
        /// </summary>
        private List<CQXML.Task> xLoadRoadTask1(string xID3, string xWBS)
        {
            try
            {
                List<DXTask> xDXTasks = mLstDXTasks.ToList().FindAll(p => p.Id.ToString().StartsWith(xID3, StringComparison.Ordinal)).ToList();
                xDXTasks.RemoveAll(p => p.Id.ToString().EndsWith("000"));
                List<CQXML.Task> xLstXMLTasks = new List<CQXML.Task>();
                for (int j = 0; j < xDXTasks.Count; j++)
                {
                    string xWBS1 = xWBS + j.ToString();
                    mMSPID++;
                    CQXML.Task xPrjInfo = new CQXML.Task(xDXTasks[j].Id.ToString(), mMSPID.ToString(), xDXTasks[j].Name, "1", xWBS1, "3", j.ToString());
                    xPrjInfo.SetTaskDate
                        (
                            PTMFunctions.ConvertDateForMSP(xDXTasks[j].StartTime.ToString("yyyyMMdd")),
                            PTMFunctions.ConvertDateForMSP(xDXTasks[j].EndTime.ToString("yyyyMMdd")),
                            (xDXTasks[j].Duration.TotalDays * 8.0).ToString()
                        );
                    xPrjInfo.PredecessorLinks = xAddPredessesor(xDXTasks[j].Id);
                    xLstXMLTasks.Add(xPrjInfo);
                }
                return xLstXMLTasks;
            }
            catch { return new List<CQXML.Task>(); }
        }

        /// <summary>
        /// Takes rows whose Id starts with "3" and ends in "0000", sorted by Id, as WBS "1.200",
        /// "1.201" and so on. Each is followed by its second level, keyed on its first two digits.
        /// </summary>
        private List<CQXML.Task> xLoadStrTask()
        {
            try
            {
                List<DXTask> xDXTasks = mLstDXTasks.ToList().FindAll
                    (
                        p =>
                        p.Id.ToString().Substring(0, 1) == "3" &&
                        p.Id.ToString().EndsWith("0000")
                    ).ToList();
                xDXTasks = xDXTasks.OrderBy(p => p.Id).ToList();
                List<CQXML.Task> xLstXMLTasks = new List<CQXML.Task>();
                for (int i = 0; i < xDXTasks.Count; i++)
                {
                    string xWBS = "1." + (i + 200).ToString();
                    mMSPID++;
                    CQXML.Task xPrjInfo = new CQXML.Task(xDXTasks[i].Id.ToString(), mMSPID.ToString(), xDXTasks[i].Name, "1", xWBS, "2", i.ToString());
                    xPrjInfo.PredecessorLinks = xAddPredessesor(xDXTasks[i].Id);
                    xPrjInfo.SetTaskDate
                        (
                            PTMFunctions.ConvertDateForMSP(xDXTasks[i].StartTime.ToString("yyyyMMdd")),
                            PTMFunctions.ConvertDateForMSP(xDXTasks[i].EndTime.ToString("yyyyMMdd")),
                            (xDXTasks[i].Duration.TotalDays * 8.0).ToString()
                        );
                    xLstXMLTasks.Add(xPrjInfo);
                    // For example, 310000 passes "31", which picks up 312000 but not 310000
                    // itself.
                    xLstXMLTasks.AddRange(xLoadStrTask1(xDXTasks[i].Id.ToString().Substring(0, 2), xWBS + "."));
                }
                return xLstXMLTasks;
            }
            catch { return new List<CQXML.Task>(); }
        }

        /// <summary>
        /// Second level: rows starting with xID2 that end in "000" but not "0000". Each one is
        /// followed by its own children, keyed on its first three digits. For example, 312000 leads
        /// to the rows starting "312".
        /// </summary>
        private List<CQXML.Task> xLoadStrTask1(string xID2, string xWBS)
        {
            try
            {
                List<DXTask> xDXTasks = mLstDXTasks.ToList().FindAll(p => 
                p.Id.ToString().StartsWith(xID2, StringComparison.Ordinal) &&
                p.Id.ToString().EndsWith("000")).ToList();
                xDXTasks.RemoveAll(p => p.Id.ToString().EndsWith("0000"));
                List<CQXML.Task> xLstXMLTasks = new List<CQXML.Task>();
                for (int j = 0; j < xDXTasks.Count; j++)
                {
                    string xWBS1 = xWBS + j.ToString();
                    mMSPID++;
                    CQXML.Task xPrjInfo = new CQXML.Task(xDXTasks[j].Id.ToString(), mMSPID.ToString(), xDXTasks[j].Name, "1", xWBS1, "3", j.ToString());
                    xPrjInfo.SetTaskDate
                        (
                            PTMFunctions.ConvertDateForMSP(xDXTasks[j].StartTime.ToString("yyyyMMdd")),
                            PTMFunctions.ConvertDateForMSP(xDXTasks[j].EndTime.ToString("yyyyMMdd")),
                            (xDXTasks[j].Duration.TotalDays * 8.0).ToString()
                        );
                    xLstXMLTasks.Add(xPrjInfo);
                    xLstXMLTasks.AddRange(xLoadStrTask2(xDXTasks[j].Id.ToString().Substring(0, 3), xWBS + @"."));
                }
                return xLstXMLTasks;
            }
            catch { return new List<CQXML.Task>(); }
        }
        /// <summary>
        /// Third level: rows starting with xID3 that do not end in "000", numbered from 0 at
        /// outline level "4". Each carries its predecessor links.
        /// </summary>
        private List<CQXML.Task> xLoadStrTask2(string xID3, string xWBS)
        {
            try
            {
                List<DXTask> xDXTasks = mLstDXTasks.ToList().FindAll(p => p.Id.ToString().StartsWith(xID3, StringComparison.Ordinal)).ToList();
                xDXTasks.RemoveAll(p => p.Id.ToString().EndsWith("000"));
                List<CQXML.Task> xLstXMLTasks = new List<CQXML.Task>();
                for (int j = 0; j < xDXTasks.Count; j++)
                {
                    string xWBS2 = xWBS + j.ToString();
                    mMSPID++;
                    CQXML.Task xPrjInfo = new CQXML.Task(xDXTasks[j].Id.ToString(), mMSPID.ToString(), xDXTasks[j].Name, "1", xWBS2, "4", j.ToString());
                    xPrjInfo.SetTaskDate
                        (
                            PTMFunctions.ConvertDateForMSP(xDXTasks[j].StartTime.ToString("yyyyMMdd")),
                            PTMFunctions.ConvertDateForMSP(xDXTasks[j].EndTime.ToString("yyyyMMdd")),
                            (xDXTasks[j].Duration.TotalDays * 8.0).ToString()
                        );
                    xPrjInfo.PredecessorLinks = xAddPredessesor(xDXTasks[j].Id);
                    xLstXMLTasks.Add(xPrjInfo);
                }
                return xLstXMLTasks;
            }
            catch { return new List<CQXML.Task>(); }
        }

        /// <summary>
        /// Collects every chart dependency whose successor is this task. Each becomes a link
        /// holding the predecessor Id, a type code and a lag value.
        /// </summary>
        private List<CQXML.PredecessorLink> xAddPredessesor(int xTaskID)
        {
            try
            {
                List<CQXML.PredecessorLink> xLstMSPPredecessor = new List<CQXML.PredecessorLink>();
                List<DXDependency> xDXDependency = mLstDXDependency.ToList().FindAll(p => p.SuccessorID == xTaskID).ToList();
                if (xDXDependency.Count == 0) { return xLstMSPPredecessor; }
                for (int j = 0; j < xDXDependency.Count; j++)
                {
                    int PID = xDXDependency[j].PredecessorID;
                    // The lag is total days times 4800. For example, a two-day lag gives "9600"
                    // and no lag gives "0".
                    double LI = xDXDependency[j].TimeLag.TotalDays * 4800.0;
                    string TS = "0";
                    // FinishToFinish gives "0", FinishToStart "1", StartToFinish "2" and
                    // StartToStart "3". Any other type keeps the initial "0".
                    if (xDXDependency[j].DependencyType == DependencyType.FinishToFinish) { TS = "0"; }
                    else if (xDXDependency[j].DependencyType == DependencyType.FinishToStart) { TS = "1"; }
                    else if (xDXDependency[j].DependencyType == DependencyType.StartToFinish) { TS = "2"; }
                    else if (xDXDependency[j].DependencyType == DependencyType.StartToStart) { TS = "3"; }
                    CQXML.PredecessorLink xPredessesor = new CQXML.PredecessorLink(PID.ToString(), TS, LI.ToString());
                    xLstMSPPredecessor.Add(xPredessesor);
                }
                return xLstMSPPredecessor;
            }
            catch { return new List<CQXML.PredecessorLink>(); }
        }


        /// <summary>
        /// Same as the WorkFront button but uses the item set and the Item-SS style.
        /// </summary>
        private void btnGenChartByItem_Click(object sender, EventArgs e)
        {
            try
            {
                if ((cmbPhases.SelectedItem == null) || (cmbItemSS.SelectedItem == null)) { return; }
                gCur.PhSelID = ((KeyValuePair<string, string>)cmbPhases.SelectedItem).Key;
                string xItemSSID = ((KeyValuePair<string, string>)cmbItemSS.SelectedItem).Key;
                GenChart("Item-SS", xItemSSID);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Saves the chosen phase ID for the next load and makes it current at once, before any
        /// chart is built.
        /// </summary>
        private void cmbPhases_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbPhases.SelectedItem == null) { return; }
                string xPhSelID = ((KeyValuePair<string, string>)cmbPhases.SelectedItem).Key;
                Application.UserAppDataRegistry.SetValue("GanttPhase", xPhSelID);
                gCur.PhSelID = xPhSelID;
            }
            catch { }
        }

        /// <summary>
        /// Only saves the choice. The set ID is read from the combo again when a chart button is
        /// clicked.
        /// </summary>
        private void cmbWFSS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbWFSS.SelectedItem == null) { return; }
                string xWFSSID = ((KeyValuePair<string, string>)cmbWFSS.SelectedItem).Key;
                Application.UserAppDataRegistry.SetValue("GanttWFSS", xWFSSID);
            }
            catch { }
        }

        /// <summary>
        /// Adds a "Save File" entry to every context menu the spreadsheet shows.
        /// </summary>
        private void SpShDV_PopupMenuShowing(object sender, DevExpress.XtraSpreadsheet.PopupMenuShowingEventArgs e)
        {
            try
            {
                SpreadsheetMenuItem xSsMnItem = new SpreadsheetMenuItem("Save File", SpShDV_ClickHandler);
                e.Menu.Items.Add(xSsMnItem);
            }
            catch { }
        }

        /// <summary>
        /// Saves the sheet under the data folder with a timestamp down to hundredths of a second,
        /// so each save makes a new file, then opens it with the shell's default program. Any
        /// failure is ignored.
        /// </summary>
        public void SpShDV_ClickHandler(object sender, EventArgs e)
        {
            try
            {
                string xPath = GVar.Path.DataFile + "Tasks_" + DateTime.Now.ToString("yyyyMMddHHmmssff") + @".xls";
                this.SpShDV.Document.SaveDocument(xPath);
                Process.Start(new ProcessStartInfo(xPath) { UseShellExecute = true });
            }
            catch { }
        }

        private void cmbItemSS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbItemSS.SelectedItem == null) { return; }
                string xItemSSID = ((KeyValuePair<string, string>)cmbItemSS.SelectedItem).Key;
                Application.UserAppDataRegistry.SetValue("GanttItemSS", xItemSSID);
            }
            catch { }
        }

        private void cmbStrSS_SelectedIndexChanged(object sender, EventArgs e)
        {
            try
            {
                if (cmbStrSS.SelectedItem == null) { return; }
                string xStrSSID = ((KeyValuePair<string, string>)cmbStrSS.SelectedItem).Key;
                Application.UserAppDataRegistry.SetValue("GanttStrSS", xStrSSID);
            }
            catch { }
        }

        /// <summary>
        /// Same as the WorkFront button but uses the structure set and the Str-SS style.
        /// </summary>
        private void btnGenChartByStr_Click(object sender, EventArgs e)
        {
            try
            {
                if ((cmbPhases.SelectedItem == null) || (cmbStrSS.SelectedItem == null)) { return; }
                gCur.PhSelID = ((KeyValuePair<string, string>)cmbPhases.SelectedItem).Key;
                string xStrSSID = ((KeyValuePair<string, string>)cmbStrSS.SelectedItem).Key;
                GenChart("Str-SS", xStrSSID);
            }
            catch (Exception ex) { MessageBox.Show(ex.Message); }
        }

        /// <summary>
        /// Disposes the designer's container only when called from Dispose and not from the
        /// finalizer.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Sets up the controls and wires the handlers, including the combo change handlers that
        /// persist selections and the tab change that fills the Data Viewer. The WorkFront button
        /// is wired to btnGenChart_Click. Some Gantt options set here are set again by GenChart on
        /// each build. The spreadsheet status bar keeps zoom visible and hides the progress and
        /// selection-summary items.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DevExpress.Utils.SuperToolTip superToolTipAverage = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemAverage = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipCount = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemCount = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipNumericalCount = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemNumericalCount = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipMin = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemMin = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipMax = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemMax = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipSum = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemSum = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipZoom = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemZoom = new DevExpress.Utils.ToolTipItem();
            DevExpress.Utils.SuperToolTip superToolTipShowZoom = new DevExpress.Utils.SuperToolTip();
            DevExpress.Utils.ToolTipItem toolTipItemShowZoom = new DevExpress.Utils.ToolTipItem();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGenPlanning1));
            this.repositoryItemProgressBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemProgressBar();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabGantt = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.cmbStrSS = new System.Windows.Forms.ComboBox();
            this.btnGenChartByStr = new System.Windows.Forms.Button();
            this.cmbItemSS = new System.Windows.Forms.ComboBox();
            this.cmbWFSS = new System.Windows.Forms.ComboBox();
            this.cmbPhases = new System.Windows.Forms.ComboBox();
            this.btnGenChartByItem = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnExportToXML = new System.Windows.Forms.Button();
            this.btnGenChartByWF = new System.Windows.Forms.Button();
            this.ganttControl = new DevExpress.XtraGantt.GanttControl();
            this.tabDataViewer = new System.Windows.Forms.TabPage();
            this.SpShDV = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.barManager1 = new DevExpress.XtraBars.BarManager(this.components);
            this.statusBar1 = new DevExpress.XtraSpreadsheet.UI.StatusBar();
            this.progressBarItem1 = new DevExpress.XtraSpreadsheet.UI.ProgressBarItem();
            this.endModeInfoStaticItem1 = new DevExpress.XtraSpreadsheet.UI.EndModeInfoStaticItem();
            this.averageInfoStaticItem1 = new DevExpress.XtraSpreadsheet.UI.AverageInfoStaticItem();
            this.countInfoStaticItem1 = new DevExpress.XtraSpreadsheet.UI.CountInfoStaticItem();
            this.numericalCountInfoStaticItem1 = new DevExpress.XtraSpreadsheet.UI.NumericalCountInfoStaticItem();
            this.minInfoStaticItem1 = new DevExpress.XtraSpreadsheet.UI.MinInfoStaticItem();
            this.maxInfoStaticItem1 = new DevExpress.XtraSpreadsheet.UI.MaxInfoStaticItem();
            this.sumInfoStaticItem1 = new DevExpress.XtraSpreadsheet.UI.SumInfoStaticItem();
            this.zoomEditItem1 = new DevExpress.XtraSpreadsheet.UI.ZoomEditItem();
            this.repositoryItemZoomTrackBar1 = new DevExpress.XtraEditors.Repository.RepositoryItemZoomTrackBar();
            this.showZoomButtonItem1 = new DevExpress.XtraSpreadsheet.UI.ShowZoomButtonItem();
            this.barDockControlTop = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlBottom = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlLeft = new DevExpress.XtraBars.BarDockControl();
            this.barDockControlRight = new DevExpress.XtraBars.BarDockControl();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.spreadsheetBarController1 = new DevExpress.XtraSpreadsheet.UI.SpreadsheetBarController(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).BeginInit();
            this.TC.SuspendLayout();
            this.tabGantt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ganttControl)).BeginInit();
            this.tabDataViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.spreadsheetBarController1)).BeginInit();
            this.SuspendLayout();
            // 
            // repositoryItemProgressBar1
            // 
            this.repositoryItemProgressBar1.Name = "repositoryItemProgressBar1";
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabGantt);
            this.TC.Controls.Add(this.tabDataViewer);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1370, 682);
            this.TC.TabIndex = 0;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabGantt
            // 
            this.tabGantt.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabGantt.Controls.Add(this.splitContainer2);
            this.tabGantt.Location = new System.Drawing.Point(4, 24);
            this.tabGantt.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabGantt.Name = "tabGantt";
            this.tabGantt.Padding = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabGantt.Size = new System.Drawing.Size(1362, 654);
            this.tabGantt.TabIndex = 1;
            this.tabGantt.Text = "Gantt Chart";
            this.tabGantt.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(4, 3);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.cmbStrSS);
            this.splitContainer2.Panel1.Controls.Add(this.btnGenChartByStr);
            this.splitContainer2.Panel1.Controls.Add(this.cmbItemSS);
            this.splitContainer2.Panel1.Controls.Add(this.cmbWFSS);
            this.splitContainer2.Panel1.Controls.Add(this.cmbPhases);
            this.splitContainer2.Panel1.Controls.Add(this.btnGenChartByItem);
            this.splitContainer2.Panel1.Controls.Add(this.btnShow);
            this.splitContainer2.Panel1.Controls.Add(this.btnExportToXML);
            this.splitContainer2.Panel1.Controls.Add(this.btnGenChartByWF);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ganttControl);
            this.splitContainer2.Size = new System.Drawing.Size(1352, 646);
            this.splitContainer2.SplitterDistance = 104;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 4;
            // 
            // cmbStrSS
            // 
            this.cmbStrSS.FormattingEnabled = true;
            this.cmbStrSS.Location = new System.Drawing.Point(826, 58);
            this.cmbStrSS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbStrSS.Name = "cmbStrSS";
            this.cmbStrSS.Size = new System.Drawing.Size(265, 23);
            this.cmbStrSS.TabIndex = 121;
            this.cmbStrSS.SelectedIndexChanged += new System.EventHandler(this.cmbStrSS_SelectedIndexChanged);
            // 
            // btnGenChartByStr
            // 
            this.btnGenChartByStr.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnGenChartByStr.Location = new System.Drawing.Point(826, 16);
            this.btnGenChartByStr.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGenChartByStr.Name = "btnGenChartByStr";
            this.btnGenChartByStr.Size = new System.Drawing.Size(266, 29);
            this.btnGenChartByStr.TabIndex = 120;
            this.btnGenChartByStr.Text = "Generate Chart By Structures";
            this.btnGenChartByStr.UseVisualStyleBackColor = true;
            this.btnGenChartByStr.Click += new System.EventHandler(this.btnGenChartByStr_Click);
            // 
            // cmbItemSS
            // 
            this.cmbItemSS.FormattingEnabled = true;
            this.cmbItemSS.Location = new System.Drawing.Point(553, 58);
            this.cmbItemSS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbItemSS.Name = "cmbItemSS";
            this.cmbItemSS.Size = new System.Drawing.Size(265, 23);
            this.cmbItemSS.TabIndex = 119;
            this.cmbItemSS.SelectedIndexChanged += new System.EventHandler(this.cmbItemSS_SelectedIndexChanged);
            // 
            // cmbWFSS
            // 
            this.cmbWFSS.FormattingEnabled = true;
            this.cmbWFSS.Location = new System.Drawing.Point(280, 58);
            this.cmbWFSS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbWFSS.Name = "cmbWFSS";
            this.cmbWFSS.Size = new System.Drawing.Size(265, 23);
            this.cmbWFSS.TabIndex = 118;
            this.cmbWFSS.SelectedIndexChanged += new System.EventHandler(this.cmbWFSS_SelectedIndexChanged);
            // 
            // cmbPhases
            // 
            this.cmbPhases.FormattingEnabled = true;
            this.cmbPhases.Location = new System.Drawing.Point(7, 58);
            this.cmbPhases.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbPhases.Name = "cmbPhases";
            this.cmbPhases.Size = new System.Drawing.Size(265, 23);
            this.cmbPhases.TabIndex = 117;
            this.cmbPhases.SelectedIndexChanged += new System.EventHandler(this.cmbPhases_SelectedIndexChanged);
            // 
            // btnGenChartByItem
            // 
            this.btnGenChartByItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnGenChartByItem.Location = new System.Drawing.Point(553, 16);
            this.btnGenChartByItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGenChartByItem.Name = "btnGenChartByItem";
            this.btnGenChartByItem.Size = new System.Drawing.Size(266, 29);
            this.btnGenChartByItem.TabIndex = 116;
            this.btnGenChartByItem.Text = "Generate Chart By Item";
            this.btnGenChartByItem.UseVisualStyleBackColor = true;
            this.btnGenChartByItem.Click += new System.EventHandler(this.btnGenChartByItem_Click);
            // 
            // btnShow
            // 
            this.btnShow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnShow.Location = new System.Drawing.Point(1099, 54);
            this.btnShow.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(234, 29);
            this.btnShow.TabIndex = 115;
            this.btnShow.Text = "Show Data";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnExportToXML
            // 
            this.btnExportToXML.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnExportToXML.Location = new System.Drawing.Point(1099, 16);
            this.btnExportToXML.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnExportToXML.Name = "btnExportToXML";
            this.btnExportToXML.Size = new System.Drawing.Size(234, 29);
            this.btnExportToXML.TabIndex = 113;
            this.btnExportToXML.Text = "Export As XML Project";
            this.btnExportToXML.UseVisualStyleBackColor = true;
            this.btnExportToXML.Click += new System.EventHandler(this.btnExportToXML_Click);
            // 
            // btnGenChartByWF
            // 
            this.btnGenChartByWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnGenChartByWF.Location = new System.Drawing.Point(280, 16);
            this.btnGenChartByWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnGenChartByWF.Name = "btnGenChartByWF";
            this.btnGenChartByWF.Size = new System.Drawing.Size(266, 29);
            this.btnGenChartByWF.TabIndex = 114;
            this.btnGenChartByWF.Text = "Generate Chart By WF";
            this.btnGenChartByWF.UseVisualStyleBackColor = true;
            this.btnGenChartByWF.Click += new System.EventHandler(this.btnGenChart_Click);
            // 
            // ganttControl
            // 
            this.ganttControl.Appearance.BandPanel.BackColor = System.Drawing.Color.White;
            this.ganttControl.Appearance.BandPanel.BorderColor = System.Drawing.Color.White;
            this.ganttControl.Appearance.BandPanel.Options.UseBackColor = true;
            this.ganttControl.Appearance.BandPanel.Options.UseBorderColor = true;
            this.ganttControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ganttControl.Location = new System.Drawing.Point(0, 0);
            this.ganttControl.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ganttControl.MinWidth = 23;
            this.ganttControl.Name = "ganttControl";
            this.ganttControl.OptionsBehavior.EditingMode = DevExpress.XtraTreeList.TreeListEditingMode.EditForm;
            this.ganttControl.OptionsBehavior.ScheduleMode = DevExpress.XtraGantt.Options.ScheduleMode.Manual;
            this.ganttControl.OptionsCustomization.AllowModifyDependencies = DevExpress.Utils.DefaultBoolean.True;
            this.ganttControl.OptionsCustomization.AllowModifyProgress = DevExpress.Utils.DefaultBoolean.True;
            this.ganttControl.OptionsCustomization.AllowModifyTasks = DevExpress.Utils.DefaultBoolean.True;
            this.ganttControl.OptionsEditForm.EditFormColumnCount = 4;
            this.ganttControl.OptionsMainTimeRuler.MinUnit = DevExpress.XtraGantt.GanttTimescaleUnit.Day;
            this.ganttControl.OptionsSplitter.OverlayResizeZoneThickness = 7;
            this.ganttControl.OptionsTimeline.TimelineHeight = 173;
            this.ganttControl.Size = new System.Drawing.Size(1350, 535);
            this.ganttControl.SplitterPosition = 467;
            this.ganttControl.TabIndex = 1;
            this.ganttControl.TreeLevelWidth = 21;
            this.ganttControl.TaskFinishDateModified += new DevExpress.XtraGantt.TaskFinishModifiedEventHandler(this.ganttControl_TaskFinishDateModified);
            // 
            // tabDataViewer
            // 
            this.tabDataViewer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabDataViewer.Controls.Add(this.SpShDV);
            this.tabDataViewer.Location = new System.Drawing.Point(4, 24);
            this.tabDataViewer.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabDataViewer.Name = "tabDataViewer";
            this.tabDataViewer.Size = new System.Drawing.Size(1362, 654);
            this.tabDataViewer.TabIndex = 2;
            this.tabDataViewer.Text = "Data Viewer";
            this.tabDataViewer.UseVisualStyleBackColor = true;
            // 
            // SpShDV
            // 
            this.SpShDV.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShDV.Location = new System.Drawing.Point(0, 0);
            this.SpShDV.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShDV.MenuManager = this.barManager1;
            this.SpShDV.Name = "SpShDV";
            this.SpShDV.Size = new System.Drawing.Size(1360, 652);
            this.SpShDV.TabIndex = 0;
            this.SpShDV.Text = "spreadsheetControl1";
            this.SpShDV.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShDV_PopupMenuShowing);
            // 
            // barManager1
            // 
            this.barManager1.Bars.AddRange(new DevExpress.XtraBars.Bar[] {
            this.statusBar1});
            this.barManager1.DockControls.Add(this.barDockControlTop);
            this.barManager1.DockControls.Add(this.barDockControlBottom);
            this.barManager1.DockControls.Add(this.barDockControlLeft);
            this.barManager1.DockControls.Add(this.barDockControlRight);
            this.barManager1.Form = this;
            this.barManager1.Items.AddRange(new DevExpress.XtraBars.BarItem[] {
            this.progressBarItem1,
            this.endModeInfoStaticItem1,
            this.averageInfoStaticItem1,
            this.countInfoStaticItem1,
            this.numericalCountInfoStaticItem1,
            this.minInfoStaticItem1,
            this.maxInfoStaticItem1,
            this.sumInfoStaticItem1,
            this.zoomEditItem1,
            this.showZoomButtonItem1});
            this.barManager1.MaxItemId = 10;
            this.barManager1.RepositoryItems.AddRange(new DevExpress.XtraEditors.Repository.RepositoryItem[] {
            this.repositoryItemZoomTrackBar1});
            this.barManager1.StatusBar = this.statusBar1;
            // 
            // statusBar1
            // 
            this.statusBar1.CanDockStyle = DevExpress.XtraBars.BarCanDockStyle.Bottom;
            this.statusBar1.Control = this.SpShDV;
            this.statusBar1.DockCol = 0;
            this.statusBar1.DockRow = 0;
            this.statusBar1.DockStyle = DevExpress.XtraBars.BarDockStyle.Bottom;
            this.statusBar1.LinksPersistInfo.AddRange(new DevExpress.XtraBars.LinkPersistInfo[] {
            new DevExpress.XtraBars.LinkPersistInfo(this.progressBarItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.endModeInfoStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.averageInfoStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.countInfoStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.numericalCountInfoStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.minInfoStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.maxInfoStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.sumInfoStaticItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.zoomEditItem1),
            new DevExpress.XtraBars.LinkPersistInfo(this.showZoomButtonItem1)});
            this.statusBar1.OptionsBar.AllowQuickCustomization = false;
            this.statusBar1.OptionsBar.DrawDragBorder = false;
            this.statusBar1.OptionsBar.UseWholeRow = true;
            // 
            // progressBarItem1
            // 
            this.progressBarItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.progressBarItem1.Control = this.SpShDV;
            this.progressBarItem1.Edit = this.repositoryItemProgressBar1;
            this.progressBarItem1.EditWidth = 150;
            this.progressBarItem1.Id = 0;
            this.progressBarItem1.Name = "progressBarItem1";
            this.progressBarItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // endModeInfoStaticItem1
            // 
            this.endModeInfoStaticItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Left;
            this.endModeInfoStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.endModeInfoStaticItem1.Id = 1;
            this.endModeInfoStaticItem1.Name = "endModeInfoStaticItem1";
            // 
            // averageInfoStaticItem1
            // 
            this.averageInfoStaticItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.averageInfoStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.averageInfoStaticItem1.Id = 2;
            this.averageInfoStaticItem1.Name = "averageInfoStaticItem1";
            toolTipItemAverage.Text = "Average of selected cells";
            superToolTipAverage.Items.Add(toolTipItemAverage);
            this.averageInfoStaticItem1.SuperTip = superToolTipAverage;
            this.averageInfoStaticItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // countInfoStaticItem1
            // 
            this.countInfoStaticItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.countInfoStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.countInfoStaticItem1.Id = 3;
            this.countInfoStaticItem1.Name = "countInfoStaticItem1";
            toolTipItemCount.Text = "Number of selected cells that contain data";
            superToolTipCount.Items.Add(toolTipItemCount);
            this.countInfoStaticItem1.SuperTip = superToolTipCount;
            this.countInfoStaticItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // numericalCountInfoStaticItem1
            // 
            this.numericalCountInfoStaticItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.numericalCountInfoStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.numericalCountInfoStaticItem1.Id = 4;
            this.numericalCountInfoStaticItem1.Name = "numericalCountInfoStaticItem1";
            toolTipItemNumericalCount.Text = "Number of selected cells that contain numerical data";
            superToolTipNumericalCount.Items.Add(toolTipItemNumericalCount);
            this.numericalCountInfoStaticItem1.SuperTip = superToolTipNumericalCount;
            this.numericalCountInfoStaticItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // minInfoStaticItem1
            // 
            this.minInfoStaticItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.minInfoStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.minInfoStaticItem1.Id = 5;
            this.minInfoStaticItem1.Name = "minInfoStaticItem1";
            toolTipItemMin.Text = "Minimum value in selection";
            superToolTipMin.Items.Add(toolTipItemMin);
            this.minInfoStaticItem1.SuperTip = superToolTipMin;
            this.minInfoStaticItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // maxInfoStaticItem1
            // 
            this.maxInfoStaticItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.maxInfoStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.maxInfoStaticItem1.Id = 6;
            this.maxInfoStaticItem1.Name = "maxInfoStaticItem1";
            toolTipItemMax.Text = "Maximum value in selection";
            superToolTipMax.Items.Add(toolTipItemMax);
            this.maxInfoStaticItem1.SuperTip = superToolTipMax;
            this.maxInfoStaticItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // sumInfoStaticItem1
            // 
            this.sumInfoStaticItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.sumInfoStaticItem1.Border = DevExpress.XtraEditors.Controls.BorderStyles.NoBorder;
            this.sumInfoStaticItem1.Id = 7;
            this.sumInfoStaticItem1.Name = "sumInfoStaticItem1";
            toolTipItemSum.Text = "Sum of selected cells";
            superToolTipSum.Items.Add(toolTipItemSum);
            this.sumInfoStaticItem1.SuperTip = superToolTipSum;
            this.sumInfoStaticItem1.Visibility = DevExpress.XtraBars.BarItemVisibility.Never;
            // 
            // zoomEditItem1
            // 
            this.zoomEditItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.zoomEditItem1.Edit = this.repositoryItemZoomTrackBar1;
            this.zoomEditItem1.Id = 8;
            this.zoomEditItem1.Name = "zoomEditItem1";
            toolTipItemZoom.Text = "Zoom";
            superToolTipZoom.Items.Add(toolTipItemZoom);
            this.zoomEditItem1.SuperTip = superToolTipZoom;
            // 
            // repositoryItemZoomTrackBar1
            // 
            this.repositoryItemZoomTrackBar1.AllowUseMiddleValue = true;
            this.repositoryItemZoomTrackBar1.LargeChange = 10;
            this.repositoryItemZoomTrackBar1.Maximum = 400;
            this.repositoryItemZoomTrackBar1.Middle = 100;
            this.repositoryItemZoomTrackBar1.Minimum = 10;
            this.repositoryItemZoomTrackBar1.Name = "repositoryItemZoomTrackBar1";
            this.repositoryItemZoomTrackBar1.SmallChange = 10;
            this.repositoryItemZoomTrackBar1.SnapToMiddle = 5;
            // 
            // showZoomButtonItem1
            // 
            this.showZoomButtonItem1.Alignment = DevExpress.XtraBars.BarItemLinkAlignment.Right;
            this.showZoomButtonItem1.Id = 9;
            this.showZoomButtonItem1.ItemAppearance.Disabled.Options.UseTextOptions = true;
            this.showZoomButtonItem1.ItemAppearance.Hovered.Options.UseTextOptions = true;
            this.showZoomButtonItem1.ItemAppearance.Normal.Options.UseTextOptions = true;
            this.showZoomButtonItem1.ItemAppearance.Pressed.Options.UseTextOptions = true;
            this.showZoomButtonItem1.Name = "showZoomButtonItem1";
            this.showZoomButtonItem1.Size = new System.Drawing.Size(45, 0);
            this.showZoomButtonItem1.SmallWithTextWidth = 45;
            toolTipItemShowZoom.Text = "Zoom level. Click to open the Zoom dialog box.";
            superToolTipShowZoom.Items.Add(toolTipItemShowZoom);
            this.showZoomButtonItem1.SuperTip = superToolTipShowZoom;
            // 
            // barDockControlTop
            // 
            this.barDockControlTop.CausesValidation = false;
            this.barDockControlTop.Dock = System.Windows.Forms.DockStyle.Top;
            this.barDockControlTop.Location = new System.Drawing.Point(0, 0);
            this.barDockControlTop.Manager = this.barManager1;
            this.barDockControlTop.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barDockControlTop.Size = new System.Drawing.Size(1370, 0);
            // 
            // barDockControlBottom
            // 
            this.barDockControlBottom.CausesValidation = false;
            this.barDockControlBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.barDockControlBottom.Location = new System.Drawing.Point(0, 682);
            this.barDockControlBottom.Manager = this.barManager1;
            this.barDockControlBottom.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barDockControlBottom.Size = new System.Drawing.Size(1370, 0);
            // 
            // barDockControlLeft
            // 
            this.barDockControlLeft.CausesValidation = false;
            this.barDockControlLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this.barDockControlLeft.Location = new System.Drawing.Point(0, 0);
            this.barDockControlLeft.Manager = this.barManager1;
            this.barDockControlLeft.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barDockControlLeft.Size = new System.Drawing.Size(0, 682);
            // 
            // barDockControlRight
            // 
            this.barDockControlRight.CausesValidation = false;
            this.barDockControlRight.Dock = System.Windows.Forms.DockStyle.Right;
            this.barDockControlRight.Location = new System.Drawing.Point(1370, 0);
            this.barDockControlRight.Manager = this.barManager1;
            this.barDockControlRight.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.barDockControlRight.Size = new System.Drawing.Size(0, 682);
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // spreadsheetBarController1
            // 
            this.spreadsheetBarController1.BarItems.Add(this.progressBarItem1);
            this.spreadsheetBarController1.BarItems.Add(this.endModeInfoStaticItem1);
            this.spreadsheetBarController1.BarItems.Add(this.averageInfoStaticItem1);
            this.spreadsheetBarController1.BarItems.Add(this.countInfoStaticItem1);
            this.spreadsheetBarController1.BarItems.Add(this.numericalCountInfoStaticItem1);
            this.spreadsheetBarController1.BarItems.Add(this.minInfoStaticItem1);
            this.spreadsheetBarController1.BarItems.Add(this.maxInfoStaticItem1);
            this.spreadsheetBarController1.BarItems.Add(this.sumInfoStaticItem1);
            this.spreadsheetBarController1.BarItems.Add(this.zoomEditItem1);
            this.spreadsheetBarController1.BarItems.Add(this.showZoomButtonItem1);
            this.spreadsheetBarController1.Control = this.SpShDV;
            // 
            // frmGenPlanning1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1370, 682);
            this.Controls.Add(this.TC);
            this.Controls.Add(this.barDockControlLeft);
            this.Controls.Add(this.barDockControlRight);
            this.Controls.Add(this.barDockControlBottom);
            this.Controls.Add(this.barDockControlTop);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmGenPlanning1";
            this.Text = "General Planning";
            this.Load += new System.EventHandler(this.frmGenPlanning_Load);
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemProgressBar1)).EndInit();
            this.TC.ResumeLayout(false);
            this.tabGantt.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ganttControl)).EndInit();
            this.tabDataViewer.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.barManager1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.repositoryItemZoomTrackBar1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.spreadsheetBarController1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
