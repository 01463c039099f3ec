/*
 * Turns a fixed-layout worksheet of planning data into a hierarchical Gantt chart and can export
 * that chart as project XML. The spreadsheet tab is filled either with built-in sample rows or
 * from an .xlsx file; both paths end in xLoadFormat, which rewrites the headers and sets mWS, the
 * worksheet every reader uses. Generate Chart parses the two project dates and fills two static
 * binding lists in a fixed order: project, preliminary, road stretches, structures. Each task's
 * place in the tree is encoded in its numeric Id, and the lists are then bound to the Gantt
 * control. Export walks those lists again by Id prefix and suffix to build CQXML tasks with WBS
 * codes, sequential numbers from mMSPID and predecessor links. Most steps catch their own
 * exceptions and either show or drop the message, so later steps still run.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using DevExpress.XtraGantt;
using DevExpress.XtraEditors.Repository;
using DevExpress.XtraTreeList;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using DevExpress.Utils;
using CQBClasses;
using System.Globalization;
using DevExpress.Spreadsheet;
using DevExpress.XtraSpreadsheet;
using CQXML;
using Calendar = CQXML.Calendar;
using Task = CQXML.Task;
using Exception = System.Exception;

namespace DaldaDex
{
    /// <summary>
    /// Holds a spreadsheet tab for the planning template and a Gantt tab for the generated chart.
    /// The task lists, dates and worksheet are static fields, so every instance of the form shares
    /// them.
    /// </summary>
    public class frmGenPlanning : Form
    {
        /// <summary>
        /// Task rows bound to the Gantt tree. They are recreated empty on load and on every chart
        /// generation, and the export methods read them back, so an export always reflects the last
        /// generated chart.
        /// </summary>
        private static BindingList<DXTask> mLstDXTasks;
        /// <summary>
        /// Links between tasks, keyed by DXTask Id. Built alongside mLstDXTasks and searched by
        /// successor Id in xAddPredessesor.
        /// </summary>
        private static BindingList<DXDependency> mLstDXDependency;
        private System.ComponentModel.IContainer components;
        private TabControl TC;
        private TabPage tabPrjTemp;
        private TabPage tabGantt;
        private SpreadsheetControl SPSC;
        private Button btnGenChart;
        private Button btnExportToXML;
        private SplitContainer splitContainer2;
        private Button btnShow;
        private GanttControl ganttControl;
        private SplitContainer splitContainer1;
        private Button btnOpenFile;
        private Button btnSaveFile;
        private OpenFileDialog mOpenFile;
        private Button btnLoadDefault;
        private Button button1;
        /// <summary>
        /// Parsed from cells (2,2) and (3,2) in yyyyMMdd form on each chart generation. Used for
        /// task start times and for the exported project header.
        /// </summary>
        private static DateTime mPrjStartDate;
        private static DateTime mPrjEndDate;

        private static List<Task> CQXMLTasks = new List<Task>();
        /// <summary>
        /// Running task number for export. Reset to 0 per export and raised once per exported task
        /// in traversal order, so the total project task gets 1.
        /// </summary>
        private static int mMSPID = 0;
        /// <summary>
        /// Worksheet that every reader uses. Only xLoadDemoData and xLoadFormat assign it, so until
        /// Load Defaults or a completed Open File has run it is null and chart generation throws on
        /// its first cell read.
        /// </summary>
        static Worksheet mWS;

        public frmGenPlanning()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Starts with empty task and dependency lists, so the export methods have lists to search
        /// even before any chart is generated.
        /// </summary>
        private void frmGenPlanning_Load(object sender, EventArgs e)
        {
            try
            {
                mLstDXDependency = new BindingList<DXDependency>();
                mLstDXTasks = new BindingList<DXTask>();
                WindowState = FormWindowState.Maximized;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }
        /// <summary>
        /// Maps the Gantt control's key, parent, chart and dependency fields to the DXTask and
        /// DXDependency property names and enables editing of tasks and links. These names must
        /// match those properties exactly, and chart generation looks up columns by the same names.
        /// It also replaces both lists, which its callers have already done.
        /// </summary>
        private void SetGanttChart()
        {
            try
            {
                mLstDXDependency = new BindingList<DXDependency>();
                mLstDXTasks = new BindingList<DXTask>();
                ganttControl.TreeListMappings.KeyFieldName = "Id";
                ganttControl.TreeListMappings.ParentFieldName = "ParentId";
                ganttControl.ChartMappings.TextFieldName = "Name";
                ganttControl.ChartMappings.StartDateFieldName = "StartTime";
                ganttControl.ChartMappings.FinishDateFieldName = "EndTime";
                ganttControl.ChartMappings.DurationFieldName = "Duration";
                ganttControl.DependencyMappings.PredecessorFieldName = "PredecessorID";
                ganttControl.DependencyMappings.SuccessorFieldName = "SuccessorID";
                ganttControl.DependencyMappings.TypeFieldName = "DependencyType";
                ganttControl.DependencyMappings.LagFieldName = "TimeLag";
                ganttControl.OptionsBehavior.Editable = true;
                ganttControl.OptionsBehavior.EditingMode = TreeListEditingMode.FullRowEditor;
                ganttControl.OptionsBehavior.EditorShowMode = TreeListEditorShowMode.Click;
                ganttControl.OptionsBehavior.ScheduleMode = DevExpress.XtraGantt.Options.ScheduleMode.OnTaskLinking;
                ganttControl.OptionsBehavior.ReadOnly = false;
                ganttControl.OptionsCustomization.AllowModifyDependencies = DefaultBoolean.True;
                ganttControl.OptionsCustomization.AllowModifyTasks = DefaultBoolean.True;
                ganttControl.OptionsEditForm.BindingMode = EditFormBindingMode.BindingSource;
                ganttControl.OptionsEditForm.ShowOnDoubleClick = DefaultBoolean.True;

                ganttControl.OptionsMainTimeRuler.MinUnit = GanttTimescaleUnit.Day;
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message);
            }
        }
        /// <summary>
        /// Clears the active sheet's used range and writes sample values into the cells the chart
        /// readers use. Dates go in (2,2) and (3,2), preliminary rows from row 6, road rows from
        /// row 16, stretches in columns 8–9 from row 17, structure rows from row 26, and structure
        /// types with counts from row 36. Any error is dropped.
        /// </summary>
        private void xLoadDemoData(DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                xWB.Worksheets.ActiveWorksheet.GetUsedRange().Clear();
                mWS = xWB.Worksheets.ActiveWorksheet;
                // Dates are written as text of eight digits, year then month then day, because
                // chart generation parses them with TryParseExact on that exact pattern.
                mWS[2,2].Value = "20200501";
                mWS[3,2].Value = "20220501";
                // Indexes into a CellRange are relative to its top-left corner, so [1,1] of this
                // range (top row 5, left column 0) is sheet row 6, column 1.
                CellRange mRange_Sheet1 = mWS.Range.FromLTRB(0, 5, 5, 13);
                mRange_Sheet1[1, 1].Value= "Surveying works for highways and structures";
                mRange_Sheet1[1, 2].Value = "45";
                // A "-" fails int.TryParse and becomes 0, so the first row of each block gets no
                // link and no start offset.
                mRange_Sheet1[1, 3].Value = "-";
                mRange_Sheet1[1, 4].Value = "-";
                mRange_Sheet1[1, 5].Value = "-";

                mRange_Sheet1[2, 1].Value = "Geotechnical investigation";
                mRange_Sheet1[2, 2].Value = "90";
                mRange_Sheet1[2, 3].Value = "1";
                // Predecessor 1, SS and 14 make this task start 14 days after the project start
                // and link it start-to-start from row 1 with a 14-day lag.
                mRange_Sheet1[2, 4].Value = "SS";
                mRange_Sheet1[2, 5].Value = "14";

                mRange_Sheet1[3, 1].Value = "Site establishment work";
                mRange_Sheet1[3, 2].Value = "60";
                mRange_Sheet1[3, 3].Value = "1";
                mRange_Sheet1[3, 4].Value = "SS";
                mRange_Sheet1[3, 5].Value = "21";

                mRange_Sheet1[4, 1].Value = "Cleaning and grubbing work";
                mRange_Sheet1[4, 2].Value = "30";
                mRange_Sheet1[4, 3].Value = "1";
                mRange_Sheet1[4, 4].Value = "SS";
                mRange_Sheet1[4, 5].Value = "30";

                // Road activities are copied into every stretch, so these six rows repeat once per
                // stretch in the chart.
                CellRange mRange_Sheet2 = mWS.Range.FromLTRB(0, 15, 5, 23);
                mRange_Sheet2[1, 1].Value = "Plan and Profile drawings (submission and approval)";
                mRange_Sheet2[1, 2].Value = "15";
                mRange_Sheet2[1, 3].Value = "-";
                mRange_Sheet2[1, 4].Value = "-";
                mRange_Sheet2[1, 5].Value = "-";

                mRange_Sheet2[2, 1].Value = "Excavation,Embankment Sub grade works";
                mRange_Sheet2[2, 2].Value = "30";
                mRange_Sheet2[2, 3].Value = "1";
                mRange_Sheet2[2, 4].Value = "FS";
                mRange_Sheet2[2, 5].Value = "7";

                mRange_Sheet2[3, 1].Value = "GSB";
                mRange_Sheet2[3, 2].Value = "15";
                mRange_Sheet2[3, 3].Value = "2";
                mRange_Sheet2[3, 4].Value = "FS";
                mRange_Sheet2[3, 5].Value = "7";

                mRange_Sheet2[4, 1].Value = "WMM";
                mRange_Sheet2[4, 2].Value = "15";
                mRange_Sheet2[4, 3].Value = "3";
                mRange_Sheet2[4, 4].Value = "FS";
                mRange_Sheet2[4, 5].Value = "7";

                mRange_Sheet2[5, 1].Value = "BC, DBM";
                mRange_Sheet2[5, 2].Value = "30";
                mRange_Sheet2[5, 3].Value = "4";
                mRange_Sheet2[5, 4].Value = "FS";
                mRange_Sheet2[5, 5].Value = "7";

               mRange_Sheet2[6, 1].Value= "Earthwork in Sholuder, Median";
               mRange_Sheet2[6, 2].Value= "7";
               mRange_Sheet2[6, 3].Value= "5";
               mRange_Sheet2[6, 4].Value= "FS";
               mRange_Sheet2[6, 5].Value= "7";

                // Structure activities are copied under every count task of every structure type.
                CellRange mRange_Sheet3 = mWS.Range.FromLTRB(0, 25, 5, 33);
                mRange_Sheet3[1, 1].Value= "Design And Approval";
                mRange_Sheet3[1, 2].Value= "15";
                mRange_Sheet3[1, 3].Value= "-";
                mRange_Sheet3[1, 4].Value= "-";
                mRange_Sheet3[1, 5].Value= "-";

                mRange_Sheet3[2, 1].Value= "Construction";
                mRange_Sheet3[2, 2].Value= "15";
                mRange_Sheet3[2, 3].Value= "1";
                mRange_Sheet3[2, 4].Value= "SS";
                mRange_Sheet3[2, 5].Value= "7";

                // Stretches sit in columns 7–9 beside the road block. Range row 2 is sheet row 17,
                // the first row AddRoadTasks reads, so these values give stretches 0–10, 10–20 and
                // 20–30.
                CellRange mRange_Sheet4 = mWS.Range.FromLTRB(7, 15, 9, 23);
                mRange_Sheet4[2, 1].Value = "0";
                mRange_Sheet4[2, 2].Value = "10";
                mRange_Sheet4[3, 1].Value = "10";
                mRange_Sheet4[3, 2].Value = "20";
                mRange_Sheet4[4, 1].Value = "20";
                mRange_Sheet4[4, 2].Value = "30";

                // Structure types go in column 1 from row 36 and their counts in columns 2 onward.
                // AddSTTasks1 stops at the first empty count, so Box-Culvert gets two count tasks
                // and MNB one.
                CellRange mRange_Sheet5 = mWS.Range.FromLTRB(0, 35, 7, 43);
                mRange_Sheet5[1, 2].Value= "10";
                mRange_Sheet5[1, 3].Value= "10";
                mRange_Sheet5[1, 4].Value= "7";
                mRange_Sheet5[2, 2].Value= "5";
                mRange_Sheet5[2, 3].Value= "7";
                mRange_Sheet5[3, 2].Value= "7";

                mRange_Sheet5[1, 1].Value = "HP-Culvert";
                mRange_Sheet5[2, 1].Value = "Box-Culvert";
                mRange_Sheet5[3, 1].Value = "MNB";
            }
            catch { }
        }
        /// <summary>
        /// Clears formatting on the used range, then writes header labels, row numbers, borders and
        /// fill for each input block. It writes only to label cells, so values already in the data
        /// cells stay, which lets it run both after a file load and after the demo data. It also
        /// sets mWS. Any error is dropped.
        /// </summary>
        private void xLoadFormat(DevExpress.Spreadsheet.IWorkbook xWB)
        {
            try
            {
                mWS = xWB.Worksheets.ActiveWorksheet;
                mWS.ClearFormats(mWS.GetUsedRange());
                // Passes the workbook and "BOLD" to DevExp.CheckWBStyle before the style is looked
                // up by that name below.
                DevExp.CheckWBStyle(xWB, "BOLD");

                mWS.Columns[0].Width = 100;
                mWS.Columns[1].Width = 1500;
                mWS.Columns[2].Width = 300;
                mWS.Columns[3].Width = 300;
                mWS.Columns[4].Width = 300;
                mWS.Columns[5].Width = 300;
                mWS.Columns[6].Width = 300;
                mWS.Columns[7].Width = 300;
                mWS.Columns[8].Width = 300;

                mWS.Rows[1].Style = xWB.Styles["BOLD"];
                // Rows 1–3, columns 0–3. The date inputs go in column 2, between the label in
                // column 1 and the yyyyMMdd hint in column 3.
                var xRange1 = mWS.Range.FromLTRB(0, 1, 3, 3);
                xRange1[0, 1].Value = "Project";
                xRange1[1, 1].Value = "Start Date";
                xRange1[1, 3].Value = "yyyyMMdd";
                xRange1[2, 1].Value = "End Date";
                xRange1[2, 3].Value = "yyyyMMdd";

                xRange1.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                xRange1.Fill.BackgroundColor = Color.LightCyan;

                mWS.Rows[5].Style = xWB.Styles["BOLD"];
                // Header on row 5 and numbered rows 6–13. AddPreliminaryTasks reads rows 6–12 of
                // this block, with name, duration, predecessor, link type and lead/lag in columns
                // 1–5.
                var xRange2 = mWS.Range.FromLTRB(0, 5, 5, 13);
                xRange2[0, 0].Value = "No";
                xRange2[0, 1].Value = "Preliminary";
                xRange2[0, 2].Value = "Duration";
                xRange2[0, 3].Value = "Predecessor";
                xRange2[0, 4].Value = "LinkType";
                xRange2[0, 5].Value = "LeadLag";

                xRange2[1, 0].Value = "1";
                xRange2[2, 0].Value = "2";
                xRange2[3, 0].Value = "3";
                xRange2[4, 0].Value = "4";
                xRange2[5, 0].Value = "5";
                xRange2[6, 0].Value = "6";
                xRange2[7, 0].Value = "7";
                xRange2[8, 0].Value = "8";

                xRange2.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                xRange2.Fill.BackgroundColor = Color.LightCyan;

                mWS.Rows[15].Style = xWB.Styles["BOLD"];
                // Same column layout as the preliminary block. Header on row 15; AddRoadTasks1
                // reads rows 16–22.
                var xRange3 = mWS.Range.FromLTRB(0, 15, 5, 23);
                xRange3[0, 0].Value = "No";
                xRange3[0, 1].Value = "Road";
                xRange3[0, 2].Value = "Duration";
                xRange3[0, 3].Value = "Predecessor";
                xRange3[0, 4].Value = "LinkType";
                xRange3[0, 5].Value = "LeadLag";

                xRange3[1, 0].Value = "1";
                xRange3[2, 0].Value = "2";
                xRange3[3, 0].Value = "3";
                xRange3[4, 0].Value = "4";
                xRange3[5, 0].Value = "5";
                xRange3[6, 0].Value = "6";
                xRange3[7, 0].Value = "7";
                xRange3[8, 0].Value = "8";

                xRange3.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                xRange3.Fill.BackgroundColor = Color.LightCyan;

                mWS.Rows[25].Style = xWB.Styles["BOLD"];
                // Same column layout again. Header on row 25; AddSTTasks2 reads rows 26–32.
                var xRange4 = mWS.Range.FromLTRB(0, 25, 5, 33);
                xRange4[0, 0].Value = "No";
                xRange4[0, 1].Value = "Structures";
                xRange4[0, 2].Value = "Duration";
                xRange4[0, 3].Value = "Predecessor";
                xRange4[0, 4].Value = "LinkType";
                xRange4[0, 5].Value = "LeadLag";

                xRange4[1, 0].Value = "1";
                xRange4[2, 0].Value = "2";
                xRange4[3, 0].Value = "3";
                xRange4[4, 0].Value = "4";
                xRange4[5, 0].Value = "5";
                xRange4[6, 0].Value = "6";
                xRange4[7, 0].Value = "7";
                xRange4[8, 0].Value = "8";

                xRange4.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                xRange4.Fill.BackgroundColor = Color.LightCyan;

                // "No" and "Road Stretches" go on row 15 and From/To on row 16, so stretch values
                // start on row 17 in columns 8 and 9.
                var xRange5 = mWS.Range.FromLTRB(7, 15, 9, 23);
                xRange5[0, 0].Value = "No";
                xRange5[0, 1].Value = "Road Stretches";
                xRange5[1, 1].Value = "From";
                xRange5[1, 2].Value = "To";
                xRange5[2, 0].Value = "1";
                xRange5[3, 0].Value = "2";
                xRange5[4, 0].Value = "3";
                xRange5[5, 0].Value = "4";
                xRange5[6, 0].Value = "5";
                xRange5[7, 0].Value = "6";

                xRange5.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                xRange5.Fill.BackgroundColor = Color.LightCyan;

                mWS.Rows[35].Style = xWB.Styles["BOLD"];
                var xRange6 = mWS.Range.FromLTRB(0, 35, 7, 43);
                // A single index counts cells along the range's first row, so 0–7 are the header
                // cells of columns 0–7. AddSTTasks1 reads only the Count-1 to Count-4 columns
                // (2–5).
                xRange6[0].Value = "No";
                xRange6[1].Value = "Structures";
                xRange6[2].Value = "Count-1";
                xRange6[3].Value = "Count-2";
                xRange6[4].Value = "Count-3";
                xRange6[5].Value = "Count-4";
                xRange6[6].Value = "Count-5";
                xRange6[7].Value = "Count-6";

                xRange6[1, 0].Value = "1";
                xRange6[2, 0].Value = "2";
                xRange6[3, 0].Value = "3";
                xRange6[4, 0].Value = "4";
                xRange6[5, 0].Value = "5";
                xRange6[6, 0].Value = "6";
                xRange6[7, 0].Value = "7";
                xRange6[8, 0].Value = "8";

                xRange6.Borders.SetAllBorders(Color.Black, BorderLineStyle.Thin);
                xRange6.Fill.BackgroundColor = Color.LightCyan;
            }
            catch { }
        }
        /// <summary>
        /// Rebuilds the chart from the sheet. It clears the Gantt tree and bindings, starts new
        /// lists, reapplies the field mappings and parses both dates, then adds tasks in a fixed
        /// order and binds the lists. Errors outside the Add methods are shown in a message box.
        /// Each Add method catches its own errors, so a failure in one block still lets later
        /// blocks run.
        /// </summary>
        private void btnGenChart_Click(object sender, EventArgs e)
        {
            try
            {
                ganttControl.TreeList.ClearNodes();
                ganttControl.DataBindings.Clear();
                ganttControl.Refresh();

                mLstDXTasks = new BindingList<DXTask>();
                mLstDXDependency = new BindingList<DXDependency>();
                SetGanttChart();

                // Throws while mWS is still null, that is, before Load Defaults or Open File; the
                // catch below then shows the message.
                string xStrDate =mWS[2,2].Value.ToString();
                string xEndDate =mWS[3,2].Value.ToString();

                // Exact invariant parse of eight digits, year then month then day. Anything else
                // is rejected and the chart is not rebuilt, although the Gantt control was already
                // cleared above.
                if (!DateTime.TryParseExact(xStrDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out mPrjStartDate))
                {
                    MessageBox.Show("Invalid Start Date ");
                    return;
                }
                if (!DateTime.TryParseExact(xEndDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out mPrjEndDate))
                {
                    MessageBox.Show("Invalid End Date ");
                    return;
                }

                // 100000 is the Id of the whole-project task and the parent of the preliminary,
                // stretch and structure group tasks. Road tasks use 2xxxxx and structure tasks
                // 3xxxxx, and the export selects tasks by these leading digits.
                int xID = 100000;
                // The root is added before its children so the parent row exists when the tree is
                // bound.
                AddPrjTask(xID);
                AddPreliminaryTasks(xID);
                AddRoadTasks(xID);
                AddSTTasks(xID);

                // Bound only after all rows are added. The column settings come next because they
                // look up columns by the bound property names.
                ganttControl.TreeList.DataSource = mLstDXTasks;
                ganttControl.DependencySource = mLstDXDependency;

                ganttControl.TreeList.Columns["Name"].Width = 250;
                ganttControl.TreeList.Columns["StartTime"].Width = 50;
                ganttControl.TreeList.Columns["EndTime"].Width = 50;
                ganttControl.TreeList.Columns["Duration"].Width = 50;
                ganttControl.TreeList.Columns["Duration"].Format.FormatType = DevExpress.Utils.FormatType.DateTime;

                ganttControl.TreeList.Columns["Name"].VisibleIndex = 0;
                ganttControl.TreeList.Columns["StartTime"].VisibleIndex = 1;
                ganttControl.TreeList.Columns["EndTime"].VisibleIndex = 2;
                ganttControl.TreeList.Columns["Duration"].VisibleIndex = 3;

                // Schedules the tasks from the parsed project start date.
                ganttControl.ScheduleFromStartDate(mPrjStartDate);
                ganttControl.Refresh();
                ganttControl.TreeList.ExpandAll();
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); }
        }

        /// <summary>
        /// Adds the root task with the given Id and no parent, spanning the two sheet dates. The
        /// demo dates are two years apart and give a 730-day duration.
        /// </summary>
        private void AddPrjTask(int xPrjID)
        {
            try
            {
                DXTask xDXTask = new DXTask();
                int xTaskId = xPrjID;
                string xTaskName = "Total Project";
                xDXTask.Id = xTaskId;
                xDXTask.Name = xTaskName;
                xDXTask.StartTime = mPrjStartDate;
                xDXTask.Duration = mPrjEndDate.Subtract(mPrjStartDate);
                mLstDXTasks.Add(xDXTask);
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); }
        }

        /// <summary>
        /// Reads rows 6–12 into children of xParentID, with Ids xParentID+1, +2 and so on. It stops
        /// at the first row with an empty name, so any rows after a gap are ignored.
        /// </summary>
        private void AddPreliminaryTasks(int xParentID)
        {
            try
            {
                int xTaskId = xParentID;
                bool xFirstRow = true;

                for (int i = 6; i < 13; i++)
                {
                    DXTask xDXTask = new DXTask();
                    xTaskId++;
                    if (mWS[i, 1].Value == null || mWS[i, 1].Value.ToString() == "") { return; }
                    string xTaskname = mWS[i, 1].Value.ToString();
                    int xDuration = 30;
                    int.TryParse(mWS[i, 2].Value.ToString().Trim(), out xDuration);
                    int xPredeceTaskID = 0;
                    int.TryParse(mWS[i, 3].Value.ToString().Trim(), out xPredeceTaskID);
                    string xLinkType = mWS[i, 4].Value.ToString().Trim();
                    int xLeadLag = 0;
                    int.TryParse(mWS[i, 5].Value.ToString().Trim(), out xLeadLag);

                    xDXTask.Id = xTaskId;
                    xDXTask.ParentId = xParentID;
                    xDXTask.Name = xTaskname;
                    // Lead/lag is used twice: as the start offset from the project start here, and
                    // as the link's time lag below. Demo row 7 (90, 1, SS, 14) becomes Id 100002,
                    // starting 14 days after the project start and lasting 90 days.
                    xDXTask.StartTime = mPrjStartDate.AddDays(xLeadLag);
                    xDXTask.Duration = TimeSpan.FromDays(xDuration);

                    mLstDXTasks.Add(xDXTask);

                    // The first row never gets a link. A predecessor of 0, whether blank, "-" or
                    // non-numeric, means no link.
                    if (xFirstRow == false && xPredeceTaskID != 0)
                    {
                        DXDependency xDXDependency = new DXDependency();
                        // Link type is matched without regard to case. An unknown type skips only
                        // the link; the task has already been added.
                        if (xLinkType.ToLower() == "ff") { xDXDependency.DependencyType = DependencyType.FinishToFinish; }
                        else if (xLinkType.ToLower() == "fs") { xDXDependency.DependencyType = DependencyType.FinishToStart; }
                        else if (xLinkType.ToLower() == "ss") { xDXDependency.DependencyType = DependencyType.StartToStart; }
                        else if (xLinkType.ToLower() == "sf") { xDXDependency.DependencyType = DependencyType.StartToFinish; }
                        else { continue; }
                        // The predecessor is a row position in the block and maps to Id xParentID
                        // + n, so demo predecessor 1 gives 100001.
                        xDXDependency.PredecessorID = xParentID + xPredeceTaskID;
                        xDXDependency.SuccessorID = xTaskId;
                        xDXDependency.TimeLag = TimeSpan.FromDays(xLeadLag);
                        mLstDXDependency.Add(xDXDependency);
                    }
                    xFirstRow = false;
                }
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); }
        }

        /// <summary>
        /// Creates one group task per valid stretch under xPrjID, with Ids 201000, 202000 and so on
        /// in steps of 1000, and fills each with the road rows. Group tasks get a fixed 7-day span
        /// starting now; their subtasks carry the sheet durations. At most four stretch rows are
        /// read, so group Ids stay within 201000–204000.
        /// </summary>
        private void AddRoadTasks(int xPrjID)
        {
            try
            {
                int xTaskId = 200000;

                // Reads stretch rows 17–20 (No in column 7, From in column 8, To in column 9). A
                // row is skipped unless both cells parse as numbers.
                for (int i = 17; i < 21; i++)
                {
                    if (mWS[i, 8].Value == null || mWS[i, 8].Value.ToString() == "") { continue; }
                    if (mWS[i, 9].Value == null || mWS[i, 9].Value.ToString() == "") { continue; }
                    double xStrKM = 0;
                    double xEndKM = 0;
                    if (!double.TryParse(mWS[i, 8].Value.ToString(), out xStrKM)) { continue; }
                    if (!double.TryParse(mWS[i, 9].Value.ToString(), out xEndKM)) { continue; }

                    DXTask xDXTask = new DXTask();
                    xTaskId = xTaskId + 1000;

                    // From 0 and To 10 give "KM : 0-10", which prefixes every subtask name in that
                    // stretch.
                    string xGroupName = "KM : " + xStrKM.ToString() + "-" + xEndKM.ToString();
                    
                    xDXTask .Id = xTaskId;
                    xDXTask.ParentId = xPrjID;
                    xDXTask .Name = xGroupName+ " Road Work";
                    xDXTask.StartTime = DateTime.Now;
                    xDXTask.EndTime = DateTime.Now.AddDays(7);
                    xDXTask.Duration = TimeSpan.FromDays(7);

                    mLstDXTasks.Add(xDXTask);
                    AddRoadTasks1(xGroupName, xTaskId);
                }
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); }
        }
        /// <summary>
        /// Copies road rows 16–22 into children of one stretch, with Ids xParentId+101, +102 and so
        /// on. Blank rows are skipped without using an Id, so a predecessor number counts non-blank
        /// rows and matches the No column only while no row above is blank. For stretch 201000 the
        /// demo gives 201101 to 201106.
        /// </summary>
        private void AddRoadTasks1(string xGrName, int xParentId)
        {
            try
            {
                int xTaskId = xParentId + 100;
                bool xFirstRow = true;
                for (int i = 16; i < 23; i++)
                {
                    DXTask xDXTask = new DXTask();

                    if (mWS[i, 1].Value ==null || mWS[i, 1].Value.ToString().Trim() == "") { continue; }
                    string xTaskName = xGrName + " : " + mWS[i, 1].Value.ToString();

                    int xDuration = 30;
                    int.TryParse(mWS[i, 2].Value.ToString().Trim(), out xDuration);
                    int xPredeceTaskID = 0;
                    int.TryParse(mWS[i, 3].Value.ToString().Trim(), out xPredeceTaskID);
                    string xLinkType = mWS[i, 4].Value.ToString().Trim();
                    int xLeadLag = 0;
                    int.TryParse(mWS[i, 5].Value.ToString().Trim(), out xLeadLag);

                    xTaskId++;

                    xDXTask.Id = xTaskId;
                    xDXTask.ParentId= xParentId;
                    xDXTask.Name = xTaskName;
                    xDXTask.StartTime = mPrjStartDate.AddDays(xLeadLag);
                    // With lead/lag 7 and duration 30, the task ends 37 days after the project
                    // start.
                    xDXTask.EndTime = mPrjStartDate.AddDays(xLeadLag+xDuration);
                    xDXTask.Duration = TimeSpan.FromDays(xDuration);

                    mLstDXTasks.Add(xDXTask);

                    if (xFirstRow == false && xPredeceTaskID != 0)
                    {
                        DXDependency xDXDependency = new DXDependency();
                        if (xLinkType.ToLower() == "ff") { xDXDependency.DependencyType = DependencyType.FinishToFinish; }
                        else if (xLinkType.ToLower() == "fs") { xDXDependency.DependencyType = DependencyType.FinishToStart; }
                        else if (xLinkType.ToLower() == "ss") { xDXDependency.DependencyType = DependencyType.StartToStart; }
                        else if (xLinkType.ToLower() == "sf") { xDXDependency.DependencyType = DependencyType.StartToFinish; }
                        else { continue; }
                        // Offset by 100 to match the Ids above, so predecessor 1 under 201000 is
                        // 201101.
                        xDXDependency.PredecessorID = xParentId+100 + xPredeceTaskID;
                        xDXDependency.SuccessorID = xTaskId;
                        xDXDependency.TimeLag = TimeSpan.FromDays(xLeadLag);
                        mLstDXDependency.Add(xDXDependency);
                    }
                    xFirstRow = false;
                }
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); }
        }

        /// <summary>
        /// Reads structure types from column 1 of rows 36–40 and adds a group task per type under
        /// xPrjID, with Ids 310000, 320000 and so on; blank rows use no Id. At most five rows keep
        /// group Ids at or below 350000, preserving the leading 3 that the export filters on. Each
        /// group then gets its count tasks from AddSTTasks1.
        /// </summary>
        private void AddSTTasks(int xPrjID)
        {
            try
            {
                int xTaskId = 300000;

                for (int i = 36; i < 41; i++)
                {
                    string xSTType = "";
                    if (mWS[i, 1].Value == null || mWS[i, 1].Value.ToString() == "") { continue; }
                    xSTType = mWS[i, 1].Value.ToString().Trim();

                    DXTask xDXTask = new DXTask();
                    xTaskId = xTaskId + 10000;

                    string xGroupName = xSTType;

                    xDXTask .Id = xTaskId;
                    xDXTask .Name = xGroupName;
                    xDXTask .ParentId = xPrjID;
                    xDXTask.StartTime = DateTime.Now;
                    xDXTask.EndTime = DateTime.Now.AddDays(7);
                    xDXTask.Duration = TimeSpan.FromDays(7);

                    mLstDXTasks.Add(xDXTask);
                    // Passes the sheet row so AddSTTasks1 reads the counts from the same row as
                    // the type.
                    AddSTTasks1(i, xGroupName, xTaskId);

                }
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); }
        }

        /// <summary>
        /// For one structure row, reads counts from columns 2–5 and adds a task per count, with Ids
        /// xParentId+1000, +2000 and so on. The first empty or non-numeric count ends the row. Demo
        /// HP-Culvert (10, 10, 7) gives 311000, 312000 and 313000, named "HP-Culvert : 10",
        /// "HP-Culvert : 10" and "HP-Culvert : 7".
        /// </summary>
        private void AddSTTasks1(int xRowNo, string xSTType, int xParentId)
        {
            try
            {
                int xTaskId = xParentId;
                for (int i = 2; i < 6; i++)
                {
                    if (mWS[xRowNo, i].Value== null || mWS[xRowNo, i].Value.ToString() == "") { return; }
                    double xSTCnt = 0;
                    if (!double.TryParse(mWS[xRowNo, i].Value.ToString().Trim(), out xSTCnt)) { return; }

                    DXTask xDXTask = new DXTask();
                    xTaskId = xTaskId + 1000;

                    string xGroupName = xSTType + " : " + xSTCnt.ToString();

                    xDXTask .Id = xTaskId;
                    xDXTask .Name = xGroupName;
                    xDXTask .ParentId = xParentId;
                    xDXTask.StartTime = DateTime.Now;
                    xDXTask.EndTime = DateTime.Now.AddDays(7);
                    xDXTask.Duration = TimeSpan.FromDays(7);

                    mLstDXTasks.Add(xDXTask);
                    // The count appears only in the name. AddSTTasks2 receives the type, not the
                    // count, so every count task gets the same activity subtasks.
                    AddSTTasks2(xSTType, xTaskId);

                }
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); }
        }

        /// <summary>
        /// Uses the same row reading and Id scheme as AddRoadTasks1, over structure rows 26–32.
        /// Children get xParentId+101, +102 and so on, and predecessor n maps to xParentId+100+n.
        /// Under 311000 the demo gives 311101 "HP-Culvert : Design And Approval" and 311102, linked
        /// start-to-start from it with a 7-day lag.
        /// </summary>
        private void AddSTTasks2(string xSTType, int xParentId)
        {
            try
            {
                int xTaskId = xParentId + 100;
                bool xFirstRow = true;

                for (int i = 26; i < 33; i++)
                {
                    DXTask xDXTask = new DXTask();
    
                    if (mWS[i, 1].Value == null || mWS[i, 1].Value.ToString().Trim() == "") { continue; }
                    string xTaskName = xSTType + " : " + mWS[i, 1].Value.ToString();

                    int xDuration = 30;
                    int.TryParse(mWS[i, 2].Value.ToString().Trim(), out xDuration);
                    int xPredeceTaskID = 0;
                    int.TryParse(mWS[i, 3].Value.ToString().Trim(), out xPredeceTaskID);
                    string xLinkType = mWS[i, 4].Value.ToString().Trim();
                    int xLeadLag = 0;
                    int.TryParse(mWS[i, 5].Value.ToString().Trim(), out xLeadLag);

                    xTaskId++;

                    xDXTask .Id = xTaskId;
                    xDXTask .ParentId= xParentId;
                    xDXTask .Name = xTaskName;
                    xDXTask.StartTime = mPrjStartDate.AddDays(xLeadLag);
                    xDXTask.EndTime =mPrjStartDate.AddDays(xLeadLag+ xDuration);
                    xDXTask.Duration = TimeSpan.FromDays(xDuration);

                    mLstDXTasks.Add(xDXTask);

                    if (xFirstRow == false && xPredeceTaskID != 0)
                    {
                        DXDependency xDXDependency = new DXDependency();
                        if (xLinkType.ToLower() == "ff") { xDXDependency.DependencyType = DependencyType.FinishToFinish; }
                        else if (xLinkType.ToLower() == "fs") { xDXDependency.DependencyType = DependencyType.FinishToStart; }
                        else if (xLinkType.ToLower() == "ss") { xDXDependency.DependencyType = DependencyType.StartToStart; }
                        else if (xLinkType.ToLower() == "sf") { xDXDependency.DependencyType = DependencyType.StartToFinish; }
                        else { continue; }
                        xDXDependency.PredecessorID = xParentId + 100 + xPredeceTaskID;
                        xDXDependency.SuccessorID = xTaskId;
                        xDXDependency.TimeLag = TimeSpan.FromDays(xLeadLag);
                        mLstDXDependency.Add(xDXDependency);
                    }
                    xFirstRow = false;
                }
            }
            catch (Exception Ex) { MessageBox.Show(Ex.Message); }
        }

        private void TC_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        private void btnShow_Click(object sender, EventArgs e)
        {
        }

        private void ganttControl_TaskFinishDateModified(object sender, TaskFinishModifiedEventArgs e)
        {
        }

        /// <summary>
        /// mMSPID restarts at 0 so every export numbers tasks from 1. GenPlanning.xml in the data
        /// folder is overwritten on each export; a failed write is shown by xExportToXML, and other
        /// exceptions are dropped without a message.
        /// </summary>
        private void btnExportToXML_Click(object sender, EventArgs e)
        {
            try
            {
                // Numbering restarts here; it must come before xLoadXML, which assigns the
                // numbers.
                mMSPID = 0;
                List<string> xPRJList=xLoadXMLProjectData();
                Calendar xCalender = xLoadXMLCalender();
               
                Project xPrj = new Project();
                string xPath=GVar.Path.DataFile+@"GenPlanning.xml";
                // Built after the project data and calendar. Reads the lists left by the last
                // chart generation, so exporting before generating gives only the fixed root task
                // and a blank total task.
                List<Task>xTasks=xLoadXML();
                xPrj.xExportToXML(xPRJList, xTasks, xCalender, xPath);

                // Receives the same path, so it works on the file written by the call just before.
                xPrj.xRemoveUnWantedTags(xPath);
            }
            catch { }
        }
        /// <summary>
        /// Returns, in this order, the project name twice, today's date, and the sheet's start and
        /// end dates. Each date is formatted yyyyMMdd and passed through
        /// PTMFunctions.ConvertDateForMSP. Returns an empty list on any exception.
        /// </summary>
        private static List<string> xLoadXMLProjectData()
        {
            try
            {
                return new List<string>() { GVar.PTM.Prj.Name,GVar.PTM.Prj.Name, PTMFunctions.ConvertDateForMSP( DateTime.Now.ToString("yyyyMMdd")), PTMFunctions.ConvertDateForMSP(mPrjStartDate.ToString("yyyyMMdd")), PTMFunctions.ConvertDateForMSP(mPrjEndDate.ToString("yyyyMMdd")) };
            }
            catch { return new List<string>(); }
        }
        /// <summary>
        /// Sets every weekday key "1" to "7" to "1". The Gantt control's designer work week
        /// likewise covers all seven days, 00:00 to 23:59.
        /// </summary>
        private static Calendar xLoadXMLCalender()
        {
            try
            {
                Calendar xCalender = new Calendar();
                for(int i = 0; i < 7; i++) { xCalender.SetWeekDay((i + 1).ToString(), "1"); }
                return xCalender;
            }
            catch { return new Calendar(); }
        }

        /// <summary>
        /// Builds the export list in outline order: project task, total project, preliminaries,
        /// then each stretch followed by its subtasks, then each structure type with its count
        /// tasks and their activities. mMSPID advances in this same order, so the order of these
        /// calls fixes the exported numbers.
        /// </summary>
        private List<Task> xLoadXML()
        {
            try
            {
                List<Task> xReturnTask=new List<Task>() { xLoadMainPrjTask(), xLoadTotalPrjTask()};
                xReturnTask.AddRange(xLoadPrilimeryTask());
                xReturnTask.AddRange(xLoadRoadTask());
                xReturnTask.AddRange(xLoadStrTask());
                return xReturnTask;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Root task with fixed field values. Its dates come from GVar.PTM.Prj, not from the sheet
        /// dates used everywhere else.
        /// </summary>
        private  Task xLoadMainPrjTask()
        {
            try
            {
                Task xTask = new  Task("0", "0", "Project", "1", "0", "0", "0");
                xTask.Start = PTMFunctions.ConvertDateForMSP( GVar.PTM.Prj.StartDate);
                xTask.Finish = PTMFunctions.ConvertDateForMSP( GVar.PTM.Prj.EndDate);
                return xTask;
            }
            catch { return new Task(); }
        }
        /// <summary>
        /// Finds the task with Id 100000. If no chart has been generated, Find returns null, the Id
        /// access throws, and a blank Task is returned.
        /// </summary>
        private Task xLoadTotalPrjTask()
        {
            try
            {
                DXTask xDXTsk = mLstDXTasks.ToList().Find(p => p.Id.ToString()=="100000");
                mMSPID++;
                return new Task(xDXTsk.Id.ToString(), mMSPID.ToString(), xDXTsk.Name, "1", "1", "1", "1");
            }
            catch { return new Task(); }
        }
        /// <summary>
        /// Selects Ids whose first digit is 1, except 100000, which leaves the preliminary rows in
        /// insertion order. They get WBS 1.1, 1.2 and so on, sequential mMSPID numbers and their
        /// incoming links. Duration is exported as days times 8, so 90 days gives "720".
        /// </summary>
        private List<Task> xLoadPrilimeryTask()
        {
            try
            {
                List<DXTask> xDXTask = mLstDXTasks.ToList().FindAll(p=>p.Id.ToString().Substring(0,1)=="1").ToList();
                xDXTask.RemoveAll(p => p.Id == 100000);
                List<Task> xReturn= new List<Task>();
                for(int i=0;i<xDXTask.Count;i++)
                {
                    string xWBS = "1."+(i+1).ToString();
                    mMSPID++;
                    Task xTask = new Task(xDXTask[i].Id.ToString(), mMSPID.ToString(), xDXTask[i].Name, "1", xWBS, "2", i.ToString());
                    xTask.SetTaskDate(PTMFunctions.ConvertDateForMSP(xDXTask[i].StartTime.ToString("yyyyMMdd")), PTMFunctions.ConvertDateForMSP(xDXTask[i].EndTime.ToString("yyyyMMdd")), (xDXTask[i].Duration.TotalDays*8).ToString());
                    xTask.PredecessorLinks = xAddPredessesor(xDXTask[i].Id);

                    xReturn.Add(xTask);
                }
                return xReturn;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Selects stretch group tasks (leading 2, ending 000), sorts them by Id and numbers them
        /// 1.100, 1.101 and so on. Each is followed directly by its subtasks, found by the first
        /// three Id digits, for example "201".
        /// </summary>
        private List<Task> xLoadRoadTask()
        {
            try
            {
                List<DXTask> xDXTask = mLstDXTasks.ToList().FindAll(p => p.Id.ToString().Substring(0, 1) == "2" && p.Id.ToString().EndsWith("000")).ToList();
                xDXTask=xDXTask.OrderBy(p=> p.Id).ToList<DXTask>();

                List<Task> xReturnTask = new List<Task>();
                for(int i=0;i< xDXTask.Count; i++)
                {
                    string xWBS = "1." + (i + 100).ToString();

                    mMSPID++;
                    Task xTask = new Task(xDXTask[i].Id.ToString(), mMSPID.ToString(), xDXTask[i].Name, "1", xWBS, "2", i.ToString());
                    xTask.SetTaskDate(PTMFunctions.ConvertDateForMSP(xDXTask[i].StartTime.ToString("yyyyMMdd")), PTMFunctions.ConvertDateForMSP(xDXTask[i].EndTime.ToString("yyyyMMdd")), (xDXTask[i].Duration.TotalDays * 8).ToString());

                    xReturnTask.Add(xTask);
                    xReturnTask.AddRange(xLoadRoadTask1(xDXTask[i].Id.ToString().Substring(0, 3), xWBS+"."));
                }
                return xReturnTask;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Returns the tasks whose Id starts with xID3, minus the group task itself (ending 000).
        /// WBS appends a zero-based index, so the first task under 1.100. is 1.100.0.
        /// </summary>
        private List<Task> xLoadRoadTask1(string xID3,string xWBS)
        {
            try
            {
                List<DXTask> xDXTask = mLstDXTasks.ToList().FindAll(p => p.Id.ToString().Substring(0, 3) == xID3).ToList();
                xDXTask.RemoveAll(p => p.Id.ToString().EndsWith("000"));
                
                List<Task> xReturn = new List<Task>();
                for (int i = 0; i < xDXTask.Count; i++)
                {
                    string xWBS1 = xWBS + i.ToString();
                    mMSPID++;
                    Task xTask = new Task(xDXTask[i].Id.ToString(), mMSPID.ToString(), xDXTask[i].Name, "1", xWBS1, "3", i.ToString());
                    xTask.SetTaskDate(PTMFunctions.ConvertDateForMSP(xDXTask[i].StartTime.ToString("yyyyMMdd")), PTMFunctions.ConvertDateForMSP(xDXTask[i].EndTime.ToString("yyyyMMdd")), (xDXTask[i].Duration.TotalDays * 8).ToString());
                    xTask.PredecessorLinks = xAddPredessesor(xDXTask[i].Id);

                    xReturn.Add(xTask);
                }
                return xReturn;
            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Structure type groups are Ids with a leading 3 that end in 0000 (310000, 320000 and so
        /// on). They are sorted and numbered 1.200, 1.201 and so on. Their count tasks are found by
        /// the first two Id digits, for example "31".
        /// </summary>
        private List<Task> xLoadStrTask()
        {
            try
            {
                List<DXTask> xDXTask = mLstDXTasks.ToList().FindAll(p => p.Id.ToString().Substring(0, 1) == "3"&&p.Id.ToString().EndsWith("0000")).ToList();
                xDXTask = xDXTask.OrderBy(p => p.Id).ToList<DXTask>();

                List<Task> xReturnTask = new List<Task>();
                for (int i = 0; i < xDXTask.Count; i++)
                {
                    string xWBS = "1." + (i + 200).ToString();

                    mMSPID++;
                    Task xTask = new Task(xDXTask[i].Id.ToString(), mMSPID.ToString(), xDXTask[i].Name, "1", xWBS, "2", i.ToString());
                    xTask.PredecessorLinks = xAddPredessesor(xDXTask[i].Id);
                    xTask.SetTaskDate(PTMFunctions.ConvertDateForMSP(xDXTask[i].StartTime.ToString("yyyyMMdd")), PTMFunctions.ConvertDateForMSP(xDXTask[i].EndTime.ToString("yyyyMMdd")), (xDXTask[i].Duration.TotalDays * 8).ToString());

                    xReturnTask.Add(xTask);
                    xReturnTask.AddRange(xLoadStrTask1(xDXTask[i].Id.ToString().Substring(0, 2), xWBS+"."));
                }
                return xReturnTask;
            }
            catch { return new List<Task>(); }
        }
        /// <summary>
        /// Ids with prefix xID2 that end in 000 are the type group plus its count tasks. Removing
        /// those ending in 0000 leaves the count tasks, for example 311000 and 312000 under "31",
        /// numbered 1.200.0, 1.200.1 and so on. Each is followed by its activities, found by its
        /// first three digits.
        /// </summary>
        private List<Task> xLoadStrTask1(string xID2,string xWBS)
        {
            try
            {
                List<DXTask> xDXTask = mLstDXTasks.ToList().FindAll(p => p.Id.ToString().Substring(0, 2) == xID2&&p.Id.ToString().EndsWith("000")).ToList();
                xDXTask.RemoveAll(p => p.Id.ToString().EndsWith("0000"));

                List<Task> xReturn  = new List<Task>(); ;
                for (int i = 0; i < xDXTask.Count; i++)
                {
                    string xWBS2 = xWBS + i.ToString();
                    mMSPID++;
                    Task xTask = new Task(xDXTask[i].Id.ToString(), mMSPID.ToString(), xDXTask[i].Name, "1", xWBS2, "3", i.ToString());
                    xTask.SetTaskDate(PTMFunctions.ConvertDateForMSP(xDXTask[i].StartTime.ToString("yyyyMMdd")), PTMFunctions.ConvertDateForMSP(xDXTask[i].EndTime.ToString("yyyyMMdd")), (xDXTask[i].Duration.TotalDays * 8).ToString());

                    xReturn.Add(xTask);
                    xReturn.AddRange(xLoadStrTask2(xDXTask[i].Id.ToString().Substring(0, 3), xWBS2 + "."));
                }
                return xReturn;
            }
            catch { return new List<Task>(); }
        }
        private List<Task> xLoadStrTask2(string xID3, string xWBS)
        {
            try
            {
                List<DXTask> xDXTask = mLstDXTasks.ToList().FindAll(p => p.Id.ToString().Substring(0, 3) == xID3).ToList();
                xDXTask.RemoveAll(p => p.Id.ToString().EndsWith("000") );

                List<Task> xReturnTask = new List<Task>();
                for (int i = 0; i < xDXTask.Count; i++)
                {
                    string xWBS1 = xWBS + i.ToString();
                    mMSPID++;
                    Task xTask = new Task(xDXTask[i].Id.ToString(), mMSPID.ToString(), xDXTask[i].Name, "1", xWBS1, "4", i.ToString());
                    xTask.SetTaskDate(PTMFunctions.ConvertDateForMSP(xDXTask[i].StartTime.ToString("yyyyMMdd")), PTMFunctions.ConvertDateForMSP(xDXTask[i].EndTime.ToString("yyyyMMdd")), (xDXTask[i].Duration.TotalDays * 8).ToString());
                    xTask.PredecessorLinks = xAddPredessesor(xDXTask[i].Id);
                    xReturnTask.Add(xTask);
                }
                return xReturnTask;
            }
            catch { return new List<Task>(); }
        }

        /// <summary>
        /// Collects every dependency whose successor is xTaskID and turns each into a
        /// PredecessorLink carrying the predecessor's DXTask Id, a link type code and the lag.
        /// Codes are FF 0, FS 1, SF 2 and SS 3. The lag is days times 4800, so 7 days becomes
        /// "33600". Returns an empty list when nothing matches or on error.
        /// </summary>
        private List<PredecessorLink> xAddPredessesor(int xTaskID)
        {
            try
            {
                List<PredecessorLink>xRetPred=new List<PredecessorLink>();
                List<DXDependency> xDXDan = mLstDXDependency.ToList().FindAll(p=> p.SuccessorID==xTaskID).ToList();
                if(xDXDan.Count == 0) { return xRetPred; }
                for (int i = 0; i < xDXDan.Count; i++)
                {
                    int xPredecessorID = xDXDan[i].PredecessorID;
                    double xLeadLag = xDXDan[i].TimeLag.TotalDays * 4800;
                    string xLinkType = "0";

                    if (xDXDan[i].DependencyType == DependencyType.FinishToFinish) { xLinkType = "0"; }
                    else if (xDXDan[i].DependencyType == DependencyType.FinishToStart) { xLinkType = "1"; }
                    else if (xDXDan[i].DependencyType == DependencyType.StartToFinish) { xLinkType = "2"; }
                    else if (xDXDan[i].DependencyType == DependencyType.StartToStart) { xLinkType = "3"; }

                    PredecessorLink xPred = new PredecessorLink(xPredecessorID.ToString(), xLinkType, xLeadLag.ToString());
                    xRetPred.Add(xPred);
                }
                return xRetPred;
            }
            catch(Exception Ex) {
                return new List<PredecessorLink>();
            }
        }

        /// <summary>
        /// Saves the spreadsheet to a file in the data folder named with a yyyyMMddHHmmss
        /// timestamp, so each save creates a new file. It then opens that file through the shell.
        /// Any error, including one from the save, is dropped.
        /// </summary>
        private void btnSaveFile_Click(object sender, EventArgs e)
        {
                try
                {
                    string xSavePath = GVar.Path.DataFile + "GenPlanning-ProjectData-" + 
                                       DateTime.Now.ToString("yyyyMMddHHmmss") + ".xls";
                    SPSC.Document.SaveDocument(xSavePath);

                    Process.Start(new ProcessStartInfo(xSavePath) { UseShellExecute = true });
                }
                catch 
                { 
                }
        }

        /// <summary>
        /// Loads a chosen .xlsx file into the spreadsheet, then reapplies xLoadFormat, which also
        /// sets mWS. Only cancelling the dialog skips the format step. If loading throws, the
        /// format is applied to the document already shown.
        /// </summary>
        private void btnOpenFile_Click(object sender, EventArgs e)
        {
            try
            {
                mOpenFile.InitialDirectory = GVar.Path.DataFile;
                mOpenFile.Filter = "xlsx  | *.xlsx*";
                if (mOpenFile.ShowDialog() == DialogResult.Cancel) { return; }

                string xPath = mOpenFile.FileName;
                string xExt = Path.GetExtension(xPath);
                using (FileStream fs = new FileStream(xPath,
                                      FileMode.Open))
                {
                    SPSC.LoadDocument(fs, DevExpress.Spreadsheet.DocumentFormat.Xlsx);
                }
            }
            catch { }

            // BeginUpdate and EndUpdate bracket the edits. EndUpdate sits in finally so an error
            // does not leave the document in update mode.
            IWorkbook xwb = SPSC.Document;
            try
            {
                xwb.BeginUpdate();
                xLoadFormat(xwb);
            }
            catch { }
            finally
            {
                xwb.EndUpdate();
            }
        }

        /// <summary>
        /// Writes the sample data, then the format. This order matters because xLoadDemoData first
        /// clears the used range, including formatting, and the format step then writes only labels
        /// around the data.
        /// </summary>
        private void btnLoadDefault_Click(object sender, EventArgs e)
        {
            IWorkbook xwb = SPSC.Document;
            try
            {
                xwb.BeginUpdate();
                DevExp.CheckWBStyle(xwb, "BOLD");
                xLoadDemoData(xwb);
                xLoadFormat(xwb);
            }
            catch { }
            finally
            {
                xwb.EndUpdate();
            }
        }

        private void ganttControl_TaskMoved(object sender, TaskMovedEventArgs e)
        {

        }

        /// <summary>
        /// Follows the same steps as btnGenChart_Click, except that errors outside the Add methods
        /// are dropped without a message.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {

            try
            {
                ganttControl.TreeList.ClearNodes();

                ganttControl.DataBindings.Clear();
                ganttControl.Refresh();

                mLstDXTasks = new BindingList<DXTask>();
                mLstDXDependency = new BindingList<DXDependency>();

                SetGanttChart();

                string xStrDate = mWS[2, 2].Value.ToString();
                string xEndDate = mWS[3, 2].Value.ToString();

                if (!DateTime.TryParseExact(xStrDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out mPrjStartDate))
                {
                    MessageBox.Show("Invalid Start Date ");
                    return;
                }
                if (!DateTime.TryParseExact(xEndDate, "yyyyMMdd", CultureInfo.InvariantCulture, DateTimeStyles.None, out mPrjEndDate))
                {
                    MessageBox.Show("Invalid End Date ");
                    return;
                }

                int xID = 100000;
                AddPrjTask(xID);
                AddPreliminaryTasks(xID);
                AddRoadTasks(xID);
                AddSTTasks(xID);

                ganttControl.TreeList.DataSource = mLstDXTasks;
                ganttControl.DependencySource = mLstDXDependency;

                ganttControl.TreeList.Columns["Name"].Width = 250;
                ganttControl.TreeList.Columns["StartTime"].Width = 50;
                ganttControl.TreeList.Columns["EndTime"].Width = 50;
                ganttControl.TreeList.Columns["Duration"].Width = 50;
                ganttControl.TreeList.Columns["Duration"].Format.FormatType = DevExpress.Utils.FormatType.DateTime;

                ganttControl.TreeList.Columns["Name"].VisibleIndex = 0;
                ganttControl.TreeList.Columns["StartTime"].VisibleIndex = 1;
                ganttControl.TreeList.Columns["EndTime"].VisibleIndex = 2;
                ganttControl.TreeList.Columns["Duration"].VisibleIndex = 3;

                ganttControl.ScheduleFromStartDate(mPrjStartDate);
                ganttControl.Refresh();
                ganttControl.TreeList.ExpandAll();
            }
            catch { }
        }
        /// <summary>
        /// Disposes the designer components only when called with disposing set, then lets the base
        /// form release its own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmGenPlanning));
            this.TC = new System.Windows.Forms.TabControl();
            this.tabPrjTemp = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnLoadDefault = new System.Windows.Forms.Button();
            this.btnSaveFile = new System.Windows.Forms.Button();
            this.btnOpenFile = new System.Windows.Forms.Button();
            this.SPSC = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabGantt = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.button1 = new System.Windows.Forms.Button();
            this.btnShow = new System.Windows.Forms.Button();
            this.btnExportToXML = new System.Windows.Forms.Button();
            this.btnGenChart = new System.Windows.Forms.Button();
            this.ganttControl = new DevExpress.XtraGantt.GanttControl();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.TC.SuspendLayout();
            this.tabPrjTemp.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.tabGantt.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.ganttControl)).BeginInit();
            this.SuspendLayout();
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabPrjTemp);
            this.TC.Controls.Add(this.tabGantt);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1038, 591);
            this.TC.TabIndex = 0;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabPrjTemp
            // 
            this.tabPrjTemp.Controls.Add(this.splitContainer1);
            this.tabPrjTemp.Location = new System.Drawing.Point(4, 22);
            this.tabPrjTemp.Name = "tabPrjTemp";
            this.tabPrjTemp.Padding = new System.Windows.Forms.Padding(3);
            this.tabPrjTemp.Size = new System.Drawing.Size(1030, 565);
            this.tabPrjTemp.TabIndex = 0;
            this.tabPrjTemp.Text = "Project Template";
            this.tabPrjTemp.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(3, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.btnLoadDefault);
            this.splitContainer1.Panel1.Controls.Add(this.btnSaveFile);
            this.splitContainer1.Panel1.Controls.Add(this.btnOpenFile);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.SPSC);
            this.splitContainer1.Size = new System.Drawing.Size(1024, 559);
            this.splitContainer1.SplitterDistance = 56;
            this.splitContainer1.TabIndex = 3;
            // 
            // btnLoadDefault
            // 
            this.btnLoadDefault.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnLoadDefault.Location = new System.Drawing.Point(390, 16);
            this.btnLoadDefault.Name = "btnLoadDefault";
            this.btnLoadDefault.Size = new System.Drawing.Size(187, 25);
            this.btnLoadDefault.TabIndex = 117;
            this.btnLoadDefault.Text = "Load Defaults";
            this.btnLoadDefault.UseVisualStyleBackColor = true;
            this.btnLoadDefault.Click += new System.EventHandler(this.btnLoadDefault_Click);
            // 
            // btnSaveFile
            // 
            this.btnSaveFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSaveFile.Location = new System.Drawing.Point(4, 16);
            this.btnSaveFile.Name = "btnSaveFile";
            this.btnSaveFile.Size = new System.Drawing.Size(187, 25);
            this.btnSaveFile.TabIndex = 116;
            this.btnSaveFile.Text = "Save File";
            this.btnSaveFile.UseVisualStyleBackColor = true;
            this.btnSaveFile.Click += new System.EventHandler(this.btnSaveFile_Click);
            // 
            // btnOpenFile
            // 
            this.btnOpenFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnOpenFile.Location = new System.Drawing.Point(197, 16);
            this.btnOpenFile.Name = "btnOpenFile";
            this.btnOpenFile.Size = new System.Drawing.Size(187, 25);
            this.btnOpenFile.TabIndex = 115;
            this.btnOpenFile.Text = "Open File";
            this.btnOpenFile.UseVisualStyleBackColor = true;
            this.btnOpenFile.Click += new System.EventHandler(this.btnOpenFile_Click);
            // 
            // SPSC
            // 
            this.SPSC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSC.Location = new System.Drawing.Point(0, 0);
            this.SPSC.Name = "SPSC";
            this.SPSC.Size = new System.Drawing.Size(1022, 497);
            this.SPSC.TabIndex = 2;
            // 
            // tabGantt
            // 
            this.tabGantt.Controls.Add(this.splitContainer2);
            this.tabGantt.Location = new System.Drawing.Point(4, 22);
            this.tabGantt.Name = "tabGantt";
            this.tabGantt.Padding = new System.Windows.Forms.Padding(3);
            this.tabGantt.Size = new System.Drawing.Size(1030, 565);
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
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.button1);
            this.splitContainer2.Panel1.Controls.Add(this.btnShow);
            this.splitContainer2.Panel1.Controls.Add(this.btnExportToXML);
            this.splitContainer2.Panel1.Controls.Add(this.btnGenChart);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.ganttControl);
            this.splitContainer2.Size = new System.Drawing.Size(1024, 559);
            this.splitContainer2.SplitterDistance = 56;
            this.splitContainer2.TabIndex = 4;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button1.Location = new System.Drawing.Point(582, 13);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(187, 25);
            this.button1.TabIndex = 116;
            this.button1.Text = "Generate Chart";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnShow
            // 
            this.btnShow.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnShow.Location = new System.Drawing.Point(389, 13);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(187, 25);
            this.btnShow.TabIndex = 115;
            this.btnShow.Text = "Show Data";
            this.btnShow.UseVisualStyleBackColor = true;
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            // 
            // btnExportToXML
            // 
            this.btnExportToXML.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnExportToXML.Location = new System.Drawing.Point(196, 13);
            this.btnExportToXML.Name = "btnExportToXML";
            this.btnExportToXML.Size = new System.Drawing.Size(187, 25);
            this.btnExportToXML.TabIndex = 113;
            this.btnExportToXML.Text = "Export As XML Project";
            this.btnExportToXML.UseVisualStyleBackColor = true;
            this.btnExportToXML.Click += new System.EventHandler(this.btnExportToXML_Click);
            // 
            // btnGenChart
            // 
            this.btnGenChart.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnGenChart.Location = new System.Drawing.Point(3, 13);
            this.btnGenChart.Name = "btnGenChart";
            this.btnGenChart.Size = new System.Drawing.Size(187, 25);
            this.btnGenChart.TabIndex = 114;
            this.btnGenChart.Text = "Generate Chart";
            this.btnGenChart.UseVisualStyleBackColor = true;
            this.btnGenChart.Click += new System.EventHandler(this.btnGenChart_Click);
            // 
            // ganttControl
            // 
            this.ganttControl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.ganttControl.Location = new System.Drawing.Point(0, 0);
            this.ganttControl.Name = "ganttControl";
            this.ganttControl.OptionsBehavior.EditingMode = DevExpress.XtraTreeList.TreeListEditingMode.FullRowEditor;
            this.ganttControl.OptionsBehavior.ScheduleMode = DevExpress.XtraGantt.Options.ScheduleMode.OnTaskLinking;
            this.ganttControl.OptionsCustomization.AllowModifyDependencies = DevExpress.Utils.DefaultBoolean.True;
            this.ganttControl.OptionsCustomization.AllowModifyProgress = DevExpress.Utils.DefaultBoolean.True;
            this.ganttControl.OptionsCustomization.AllowModifyTasks = DevExpress.Utils.DefaultBoolean.True;
            this.ganttControl.OptionsEditForm.EditFormColumnCount = 4;
            this.ganttControl.OptionsMainTimeRuler.MinUnit = DevExpress.XtraGantt.GanttTimescaleUnit.Day;
            this.ganttControl.Size = new System.Drawing.Size(1022, 497);
            this.ganttControl.SplitterPosition = 400;
            this.ganttControl.TabIndex = 1;
            this.ganttControl.WorkWeek.AddRange(new DevExpress.XtraGantt.WorkDayOfWeek[] {
            new DevExpress.XtraGantt.WorkDayOfWeek(System.DayOfWeek.Sunday, new DevExpress.XtraGantt.Scheduling.WorkTime[] {
                    new DevExpress.XtraGantt.Scheduling.WorkTime(System.TimeSpan.Parse("00:00:00"), System.TimeSpan.Parse("23:59:00"))}),
            new DevExpress.XtraGantt.WorkDayOfWeek(System.DayOfWeek.Monday, new DevExpress.XtraGantt.Scheduling.WorkTime[] {
                    new DevExpress.XtraGantt.Scheduling.WorkTime(System.TimeSpan.Parse("00:00:00"), System.TimeSpan.Parse("23:59:00"))}),
            new DevExpress.XtraGantt.WorkDayOfWeek(System.DayOfWeek.Tuesday, new DevExpress.XtraGantt.Scheduling.WorkTime[] {
                    new DevExpress.XtraGantt.Scheduling.WorkTime(System.TimeSpan.Parse("00:00:00"), System.TimeSpan.Parse("23:59:00"))}),
            new DevExpress.XtraGantt.WorkDayOfWeek(System.DayOfWeek.Wednesday, new DevExpress.XtraGantt.Scheduling.WorkTime[] {
                    new DevExpress.XtraGantt.Scheduling.WorkTime(System.TimeSpan.Parse("00:00:00"), System.TimeSpan.Parse("23:59:00"))}),
            new DevExpress.XtraGantt.WorkDayOfWeek(System.DayOfWeek.Thursday, new DevExpress.XtraGantt.Scheduling.WorkTime[] {
                    new DevExpress.XtraGantt.Scheduling.WorkTime(System.TimeSpan.Parse("00:00:00"), System.TimeSpan.Parse("23:59:00"))}),
            new DevExpress.XtraGantt.WorkDayOfWeek(System.DayOfWeek.Friday, new DevExpress.XtraGantt.Scheduling.WorkTime[] {
                    new DevExpress.XtraGantt.Scheduling.WorkTime(System.TimeSpan.Parse("00:00:00"), System.TimeSpan.Parse("23:59:00"))}),
            new DevExpress.XtraGantt.WorkDayOfWeek(System.DayOfWeek.Saturday, new DevExpress.XtraGantt.Scheduling.WorkTime[] {
                    new DevExpress.XtraGantt.Scheduling.WorkTime(System.TimeSpan.Parse("00:00:00"), System.TimeSpan.Parse("23:59:00"))})});
            this.ganttControl.TaskMoved += new DevExpress.XtraGantt.TaskMovedEventHandler(this.ganttControl_TaskMoved);
            this.ganttControl.TaskFinishDateModified += new DevExpress.XtraGantt.TaskFinishModifiedEventHandler(this.ganttControl_TaskFinishDateModified);
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // frmGenPlanning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1038, 591);
            this.Controls.Add(this.TC);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmGenPlanning";
            this.Text = "General Planning";
            this.Load += new System.EventHandler(this.frmGenPlanning_Load);
            this.TC.ResumeLayout(false);
            this.tabPrjTemp.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.tabGantt.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ganttControl)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
