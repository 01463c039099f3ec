namespace DaldaDex
{
    partial class frmMonthlyPercentPlanning
    {
        /// <summary>
        /// The controls this form's code uses, laid out plainly: one tab page per group.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.tabResource = new System.Windows.Forms.TabPage();
            this.btnItemDelMonth = new System.Windows.Forms.Button();
            this.TVQtyPlan = new System.Windows.Forms.TreeView();
            this.TVPlanvsActMonths = new System.Windows.Forms.TreeView();
            this.splitContainer18 = new System.Windows.Forms.SplitContainer();
            this.splitContainer25 = new System.Windows.Forms.SplitContainer();
            this.splitContainer26 = new System.Windows.Forms.SplitContainer();
            this.cmbResResTypes = new System.Windows.Forms.ComboBox();
            this.label13 = new System.Windows.Forms.Label();
            this.splitContainer27 = new System.Windows.Forms.SplitContainer();
            this.lblResResSS = new System.Windows.Forms.Label();
            this.ChkAllRes = new System.Windows.Forms.CheckBox();
            this.splitContainer28 = new System.Windows.Forms.SplitContainer();
            this.rbtnShowByRes = new System.Windows.Forms.RadioButton();
            this.rbtnShowByItem = new System.Windows.Forms.RadioButton();
            this.splitContainer29 = new System.Windows.Forms.SplitContainer();
            this.rbtnShowQty = new System.Windows.Forms.RadioButton();
            this.rbtnResShowAmount = new System.Windows.Forms.RadioButton();
            this.splitContainer30 = new System.Windows.Forms.SplitContainer();
            this.rbtResAll = new System.Windows.Forms.RadioButton();
            this.rbtResPrj = new System.Windows.Forms.RadioButton();
            this.rbtResDirect = new System.Windows.Forms.RadioButton();
            this.btnResExit = new System.Windows.Forms.Button();
            this.btnResCalc = new System.Windows.Forms.Button();
            this.SpShRes = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabPlanvsWD = new System.Windows.Forms.TabPage();
            this.splitContainer38 = new System.Windows.Forms.SplitContainer();
            this.rbtnPlanVsWDShowAmt = new System.Windows.Forms.RadioButton();
            this.rbtnPlanVsWDShowQty = new System.Windows.Forms.RadioButton();
            this.rbtnPlanVsWDShowPer = new System.Windows.Forms.RadioButton();
            this.chkPlanVsWDShowMajorMinor = new System.Windows.Forms.CheckBox();
            this.SPSCPlanvsWD = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabBarChart = new System.Windows.Forms.TabPage();
            this.splitContainer13 = new System.Windows.Forms.SplitContainer();
            this.chkOpen = new System.Windows.Forms.CheckBox();
            this.btnExportToXML = new System.Windows.Forms.Button();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.TVBarChartMonths = new System.Windows.Forms.TreeView();
            this.label8 = new System.Windows.Forms.Label();
            this.ganttControl = new DevExpress.XtraGantt.GanttControl();
            this.tabSCurve = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.TVSCurveMonths = new System.Windows.Forms.TreeView();
            this.label6 = new System.Windows.Forms.Label();
            this.VDSC = new vdControls.vdFramedControl();
            this.menuStrip9 = new System.Windows.Forms.MenuStrip();
            this.mnuSCurve = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCurveWriteExcel = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuSCurveDrawMonthLine = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuSCurveDraw = new System.Windows.Forms.ToolStripMenuItem();
            this.tabWorkDist = new System.Windows.Forms.TabPage();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.btnWDistRead = new System.Windows.Forms.Button();
            this.btnWDistWrite = new System.Windows.Forms.Button();
            this.btnDelGarbage = new System.Windows.Forms.Button();
            this.btnWDistDelRow = new System.Windows.Forms.Button();
            this.rbtnWDistShowQty = new System.Windows.Forms.RadioButton();
            this.rbtnWDistShowPer = new System.Windows.Forms.RadioButton();
            this.btnWDistSave = new System.Windows.Forms.Button();
            this.btnWDistEqually = new System.Windows.Forms.Button();
            this.SpShWorkDist = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabWorkDone = new System.Windows.Forms.TabPage();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.btnWDLoadAll = new System.Windows.Forms.Button();
            this.SCWorkDone = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabQuantiy = new System.Windows.Forms.TabPage();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.btnQtyResetRate = new System.Windows.Forms.Button();
            this.btnQtySaveQty = new System.Windows.Forms.Button();
            this.btnQtyGetTQty = new System.Windows.Forms.Button();
            this.TC = new System.Windows.Forms.TabControl();
            this.btnWDClearAll = new System.Windows.Forms.Button();
            this.lblMsg = new System.Windows.Forms.Label();
            this.tabWFItem = new System.Windows.Forms.TabPage();
            this.splitContainer31 = new System.Windows.Forms.SplitContainer();
            this.TVWFItemWF = new System.Windows.Forms.TreeView();
            this.splitContainer21 = new System.Windows.Forms.SplitContainer();
            this.label23 = new System.Windows.Forms.Label();
            this.TVWFItemSelWF = new System.Windows.Forms.TreeView();
            this.label16 = new System.Windows.Forms.Label();
            this.cmbWDonePlan = new System.Windows.Forms.ComboBox();
            this.label2 = new System.Windows.Forms.Label();
            this.cmbWDistPlan = new System.Windows.Forms.ComboBox();
            this.label18 = new System.Windows.Forms.Label();
            this.btnWFItemMoveDown = new System.Windows.Forms.Button();
            this.btnWFItemMoveUp = new System.Windows.Forms.Button();
            this.btnWFItemnselectAll = new System.Windows.Forms.Button();
            this.cmbQtyPlan = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.SpShQty = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabWeeklyDist = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.label9 = new System.Windows.Forms.Label();
            this.cmbWeekDistMonth = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.cmbWeeekDistPlan = new System.Windows.Forms.ComboBox();
            this.btnWeekDistSave = new System.Windows.Forms.Button();
            this.SpShWeeklyDis = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.cmbResPlan = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.btnWeeklyDistribute = new System.Windows.Forms.Button();
            this.tabTargetDates = new System.Windows.Forms.TabPage();
            this.splitContainer15 = new System.Windows.Forms.SplitContainer();
            this.chkReviseMonthlyPlanning = new System.Windows.Forms.CheckBox();
            this.CmbTargetPlans = new System.Windows.Forms.ComboBox();
            this.label11 = new System.Windows.Forms.Label();
            this.btnTargetSave = new System.Windows.Forms.Button();
            this.SpShTarget = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.btnWFItemAdd = new System.Windows.Forms.Button();
            this.btnWFItemRemove = new System.Windows.Forms.Button();
            this.btnWFItemDelPlan = new System.Windows.Forms.Button();
            this.cmbWDDPR2 = new System.Windows.Forms.ComboBox();
            this.label15 = new System.Windows.Forms.Label();
            this.cmbWDDPR1 = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.chkQtyMinor = new System.Windows.Forms.CheckBox();
            this.chkWDShowMinor = new System.Windows.Forms.CheckBox();
            this.chkWDistShowMinor = new System.Windows.Forms.CheckBox();
            this.cmbPlanVsWDDPR1 = new System.Windows.Forms.ComboBox();
            this.label19 = new System.Windows.Forms.Label();
            this.cmbPlanVsWDDPR2 = new System.Windows.Forms.ComboBox();
            this.label20 = new System.Windows.Forms.Label();
            this.btnShow = new System.Windows.Forms.Button();
            this.cmbWFItemsPlan = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmbPlanVsWDPlan = new System.Windows.Forms.ComboBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tabResource.SuspendLayout();
            this.tabPlanvsWD.SuspendLayout();
            this.tabBarChart.SuspendLayout();
            this.tabSCurve.SuspendLayout();
            this.tabWorkDist.SuspendLayout();
            this.tabWorkDone.SuspendLayout();
            this.tabQuantiy.SuspendLayout();
            this.TC.SuspendLayout();
            this.tabWFItem.SuspendLayout();
            this.tabWeeklyDist.SuspendLayout();
            this.tabTargetDates.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnItemDelMonth
            // 
            this.btnItemDelMonth.Location = new System.Drawing.Point(812, 6);
            this.btnItemDelMonth.Name = "btnItemDelMonth";
            this.btnItemDelMonth.Size = new System.Drawing.Size(120, 26);
            this.btnItemDelMonth.Text = "Item Del Month";
            this.tabQuantiy.Controls.Add(this.btnItemDelMonth);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(288, 6);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(120, 22);
            this.label13.Text = "Res Res Types";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabResource.Controls.Add(this.label13);
            // 
            // cmbResResTypes
            // 
            this.cmbResResTypes.Location = new System.Drawing.Point(414, 6);
            this.cmbResResTypes.Name = "cmbResResTypes";
            this.cmbResResTypes.Size = new System.Drawing.Size(150, 22);
            this.tabResource.Controls.Add(this.cmbResResTypes);
            // 
            // lblResResSS
            // 
            this.lblResResSS.Location = new System.Drawing.Point(570, 6);
            this.lblResResSS.Name = "lblResResSS";
            this.lblResResSS.Size = new System.Drawing.Size(120, 22);
            this.lblResResSS.Text = "Res Res SS";
            this.lblResResSS.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabResource.Controls.Add(this.lblResResSS);
            // 
            // ChkAllRes
            // 
            this.ChkAllRes.Location = new System.Drawing.Point(696, 6);
            this.ChkAllRes.Name = "ChkAllRes";
            this.ChkAllRes.Size = new System.Drawing.Size(140, 22);
            this.ChkAllRes.Text = "Chk All Res";
            this.tabResource.Controls.Add(this.ChkAllRes);
            // 
            // rbtnShowByRes
            // 
            this.rbtnShowByRes.Location = new System.Drawing.Point(842, 6);
            this.rbtnShowByRes.Name = "rbtnShowByRes";
            this.rbtnShowByRes.Size = new System.Drawing.Size(140, 22);
            this.rbtnShowByRes.Text = "Show By Res";
            this.tabResource.Controls.Add(this.rbtnShowByRes);
            // 
            // rbtnShowByItem
            // 
            this.rbtnShowByItem.Location = new System.Drawing.Point(988, 6);
            this.rbtnShowByItem.Name = "rbtnShowByItem";
            this.rbtnShowByItem.Size = new System.Drawing.Size(140, 22);
            this.rbtnShowByItem.Text = "Show By Item";
            this.tabResource.Controls.Add(this.rbtnShowByItem);
            // 
            // rbtnShowQty
            // 
            this.rbtnShowQty.Location = new System.Drawing.Point(6, 38);
            this.rbtnShowQty.Name = "rbtnShowQty";
            this.rbtnShowQty.Size = new System.Drawing.Size(140, 22);
            this.rbtnShowQty.Text = "Show Qty";
            this.tabResource.Controls.Add(this.rbtnShowQty);
            // 
            // rbtnResShowAmount
            // 
            this.rbtnResShowAmount.Location = new System.Drawing.Point(152, 38);
            this.rbtnResShowAmount.Name = "rbtnResShowAmount";
            this.rbtnResShowAmount.Size = new System.Drawing.Size(140, 22);
            this.rbtnResShowAmount.Text = "Res Show Amount";
            this.tabResource.Controls.Add(this.rbtnResShowAmount);
            // 
            // rbtResAll
            // 
            this.rbtResAll.Location = new System.Drawing.Point(298, 38);
            this.rbtResAll.Name = "rbtResAll";
            this.rbtResAll.Size = new System.Drawing.Size(140, 22);
            this.rbtResAll.Text = "Res All";
            this.tabResource.Controls.Add(this.rbtResAll);
            // 
            // rbtResPrj
            // 
            this.rbtResPrj.Location = new System.Drawing.Point(444, 38);
            this.rbtResPrj.Name = "rbtResPrj";
            this.rbtResPrj.Size = new System.Drawing.Size(140, 22);
            this.rbtResPrj.Text = "Res Prj";
            this.tabResource.Controls.Add(this.rbtResPrj);
            // 
            // rbtResDirect
            // 
            this.rbtResDirect.Location = new System.Drawing.Point(590, 38);
            this.rbtResDirect.Name = "rbtResDirect";
            this.rbtResDirect.Size = new System.Drawing.Size(140, 22);
            this.rbtResDirect.Text = "Res Direct";
            this.tabResource.Controls.Add(this.rbtResDirect);
            // 
            // btnResExit
            // 
            this.btnResExit.Location = new System.Drawing.Point(862, 38);
            this.btnResExit.Name = "btnResExit";
            this.btnResExit.Size = new System.Drawing.Size(120, 26);
            this.btnResExit.Text = "Res Exit";
            this.tabResource.Controls.Add(this.btnResExit);
            // 
            // btnResCalc
            // 
            this.btnResCalc.Location = new System.Drawing.Point(736, 38);
            this.btnResCalc.Name = "btnResCalc";
            this.btnResCalc.Size = new System.Drawing.Size(120, 26);
            this.btnResCalc.Text = "Res Calc";
            this.tabResource.Controls.Add(this.btnResCalc);
            // 
            // TVQtyPlan
            // 
            this.TVQtyPlan.Location = new System.Drawing.Point(6, 42);
            this.TVQtyPlan.Name = "TVQtyPlan";
            this.TVQtyPlan.Size = new System.Drawing.Size(380, 440);
            this.tabQuantiy.Controls.Add(this.TVQtyPlan);
            // 
            // TVPlanvsActMonths
            // 
            this.TVPlanvsActMonths.Location = new System.Drawing.Point(6, 74);
            this.TVPlanvsActMonths.Name = "TVPlanvsActMonths";
            this.TVPlanvsActMonths.Size = new System.Drawing.Size(380, 440);
            this.tabPlanvsWD.Controls.Add(this.TVPlanvsActMonths);
            // 
            // SpShRes
            // 
            this.SpShRes.Location = new System.Drawing.Point(6, 74);
            this.SpShRes.Name = "SpShRes";
            this.SpShRes.Size = new System.Drawing.Size(1158, 440);
            this.tabResource.Controls.Add(this.SpShRes);
            // 
            // rbtnPlanVsWDShowAmt
            // 
            this.rbtnPlanVsWDShowAmt.Location = new System.Drawing.Point(978, 6);
            this.rbtnPlanVsWDShowAmt.Name = "rbtnPlanVsWDShowAmt";
            this.rbtnPlanVsWDShowAmt.Size = new System.Drawing.Size(140, 22);
            this.rbtnPlanVsWDShowAmt.Text = "Plan Vs WDShow Amt";
            this.tabPlanvsWD.Controls.Add(this.rbtnPlanVsWDShowAmt);
            // 
            // rbtnPlanVsWDShowQty
            // 
            this.rbtnPlanVsWDShowQty.Location = new System.Drawing.Point(6, 38);
            this.rbtnPlanVsWDShowQty.Name = "rbtnPlanVsWDShowQty";
            this.rbtnPlanVsWDShowQty.Size = new System.Drawing.Size(140, 22);
            this.rbtnPlanVsWDShowQty.Text = "Plan Vs WDShow Qty";
            this.tabPlanvsWD.Controls.Add(this.rbtnPlanVsWDShowQty);
            // 
            // rbtnPlanVsWDShowPer
            // 
            this.rbtnPlanVsWDShowPer.Location = new System.Drawing.Point(152, 38);
            this.rbtnPlanVsWDShowPer.Name = "rbtnPlanVsWDShowPer";
            this.rbtnPlanVsWDShowPer.Size = new System.Drawing.Size(140, 22);
            this.rbtnPlanVsWDShowPer.Text = "Plan Vs WDShow Per";
            this.tabPlanvsWD.Controls.Add(this.rbtnPlanVsWDShowPer);
            // 
            // chkPlanVsWDShowMajorMinor
            // 
            this.chkPlanVsWDShowMajorMinor.Location = new System.Drawing.Point(298, 38);
            this.chkPlanVsWDShowMajorMinor.Name = "chkPlanVsWDShowMajorMinor";
            this.chkPlanVsWDShowMajorMinor.Size = new System.Drawing.Size(140, 22);
            this.chkPlanVsWDShowMajorMinor.Text = "Plan Vs WDShow Major Minor";
            this.tabPlanvsWD.Controls.Add(this.chkPlanVsWDShowMajorMinor);
            // 
            // SPSCPlanvsWD
            // 
            this.SPSCPlanvsWD.Location = new System.Drawing.Point(392, 74);
            this.SPSCPlanvsWD.Name = "SPSCPlanvsWD";
            this.SPSCPlanvsWD.Size = new System.Drawing.Size(772, 440);
            this.tabPlanvsWD.Controls.Add(this.SPSCPlanvsWD);
            // 
            // chkOpen
            // 
            this.chkOpen.Location = new System.Drawing.Point(6, 6);
            this.chkOpen.Name = "chkOpen";
            this.chkOpen.Size = new System.Drawing.Size(140, 22);
            this.chkOpen.Text = "Open";
            this.tabBarChart.Controls.Add(this.chkOpen);
            // 
            // btnExportToXML
            // 
            this.btnExportToXML.Location = new System.Drawing.Point(152, 6);
            this.btnExportToXML.Name = "btnExportToXML";
            this.btnExportToXML.Size = new System.Drawing.Size(120, 26);
            this.btnExportToXML.Text = "Export To XML";
            this.tabBarChart.Controls.Add(this.btnExportToXML);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(278, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(120, 22);
            this.label8.Text = "Res Res Types";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabBarChart.Controls.Add(this.label8);
            // 
            // TVBarChartMonths
            // 
            this.TVBarChartMonths.Location = new System.Drawing.Point(6, 42);
            this.TVBarChartMonths.Name = "TVBarChartMonths";
            this.TVBarChartMonths.Size = new System.Drawing.Size(576, 440);
            this.tabBarChart.Controls.Add(this.TVBarChartMonths);
            // 
            // ganttControl
            // 
            this.ganttControl.Location = new System.Drawing.Point(588, 42);
            this.ganttControl.Name = "ganttControl";
            this.ganttControl.Size = new System.Drawing.Size(576, 440);
            this.tabBarChart.Controls.Add(this.ganttControl);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(6, 30);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(120, 22);
            this.label6.Text = "Res Res Types";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabSCurve.Controls.Add(this.label6);
            // 
            // TVSCurveMonths
            // 
            this.TVSCurveMonths.Location = new System.Drawing.Point(6, 62);
            this.TVSCurveMonths.Name = "TVSCurveMonths";
            this.TVSCurveMonths.Size = new System.Drawing.Size(380, 440);
            this.tabSCurve.Controls.Add(this.TVSCurveMonths);
            // 
            // VDSC
            // 
            this.VDSC.Location = new System.Drawing.Point(392, 62);
            this.VDSC.Name = "VDSC";
            this.VDSC.Size = new System.Drawing.Size(380, 440);
            this.tabSCurve.Controls.Add(this.VDSC);
            // 
            // menuStrip9
            // 
            this.menuStrip9.Dock = System.Windows.Forms.DockStyle.Top;
            this.menuStrip9.Name = "menuStrip9";
            this.tabSCurve.Controls.Add(this.menuStrip9);
            // 
            // btnWDistRead
            // 
            this.btnWDistRead.Location = new System.Drawing.Point(434, 6);
            this.btnWDistRead.Name = "btnWDistRead";
            this.btnWDistRead.Size = new System.Drawing.Size(120, 26);
            this.btnWDistRead.Text = "WDist Read";
            this.tabWorkDist.Controls.Add(this.btnWDistRead);
            // 
            // btnWDistWrite
            // 
            this.btnWDistWrite.Location = new System.Drawing.Point(560, 6);
            this.btnWDistWrite.Name = "btnWDistWrite";
            this.btnWDistWrite.Size = new System.Drawing.Size(120, 26);
            this.btnWDistWrite.Text = "WDist Write";
            this.tabWorkDist.Controls.Add(this.btnWDistWrite);
            // 
            // btnDelGarbage
            // 
            this.btnDelGarbage.Location = new System.Drawing.Point(686, 6);
            this.btnDelGarbage.Name = "btnDelGarbage";
            this.btnDelGarbage.Size = new System.Drawing.Size(120, 26);
            this.btnDelGarbage.Text = "Del Garbage";
            this.tabWorkDist.Controls.Add(this.btnDelGarbage);
            // 
            // btnWDistDelRow
            // 
            this.btnWDistDelRow.Location = new System.Drawing.Point(812, 6);
            this.btnWDistDelRow.Name = "btnWDistDelRow";
            this.btnWDistDelRow.Size = new System.Drawing.Size(120, 26);
            this.btnWDistDelRow.Text = "WDist Del Row";
            this.tabWorkDist.Controls.Add(this.btnWDistDelRow);
            // 
            // rbtnWDistShowQty
            // 
            this.rbtnWDistShowQty.Location = new System.Drawing.Point(938, 6);
            this.rbtnWDistShowQty.Name = "rbtnWDistShowQty";
            this.rbtnWDistShowQty.Size = new System.Drawing.Size(140, 22);
            this.rbtnWDistShowQty.Text = "WDist Show Qty";
            this.tabWorkDist.Controls.Add(this.rbtnWDistShowQty);
            // 
            // rbtnWDistShowPer
            // 
            this.rbtnWDistShowPer.Location = new System.Drawing.Point(6, 38);
            this.rbtnWDistShowPer.Name = "rbtnWDistShowPer";
            this.rbtnWDistShowPer.Size = new System.Drawing.Size(140, 22);
            this.rbtnWDistShowPer.Text = "WDist Show Per";
            this.tabWorkDist.Controls.Add(this.rbtnWDistShowPer);
            // 
            // btnWDistSave
            // 
            this.btnWDistSave.Location = new System.Drawing.Point(152, 38);
            this.btnWDistSave.Name = "btnWDistSave";
            this.btnWDistSave.Size = new System.Drawing.Size(120, 26);
            this.btnWDistSave.Text = "WDist Save";
            this.tabWorkDist.Controls.Add(this.btnWDistSave);
            // 
            // btnWDistEqually
            // 
            this.btnWDistEqually.Location = new System.Drawing.Point(278, 38);
            this.btnWDistEqually.Name = "btnWDistEqually";
            this.btnWDistEqually.Size = new System.Drawing.Size(120, 26);
            this.btnWDistEqually.Text = "WDist Equally";
            this.tabWorkDist.Controls.Add(this.btnWDistEqually);
            // 
            // SpShWorkDist
            // 
            this.SpShWorkDist.Location = new System.Drawing.Point(6, 74);
            this.SpShWorkDist.Name = "SpShWorkDist";
            this.SpShWorkDist.Size = new System.Drawing.Size(1158, 440);
            this.tabWorkDist.Controls.Add(this.SpShWorkDist);
            // 
            // btnWDLoadAll
            // 
            this.btnWDLoadAll.Location = new System.Drawing.Point(998, 6);
            this.btnWDLoadAll.Name = "btnWDLoadAll";
            this.btnWDLoadAll.Size = new System.Drawing.Size(120, 26);
            this.btnWDLoadAll.Text = "WDLoad All";
            this.tabWorkDone.Controls.Add(this.btnWDLoadAll);
            // 
            // SCWorkDone
            // 
            this.SCWorkDone.Location = new System.Drawing.Point(6, 74);
            this.SCWorkDone.Name = "SCWorkDone";
            this.SCWorkDone.Size = new System.Drawing.Size(1158, 440);
            this.tabWorkDone.Controls.Add(this.SCWorkDone);
            // 
            // btnQtyResetRate
            // 
            this.btnQtyResetRate.Location = new System.Drawing.Point(434, 6);
            this.btnQtyResetRate.Name = "btnQtyResetRate";
            this.btnQtyResetRate.Size = new System.Drawing.Size(120, 26);
            this.btnQtyResetRate.Text = "Qty Reset Rate";
            this.tabQuantiy.Controls.Add(this.btnQtyResetRate);
            // 
            // btnQtySaveQty
            // 
            this.btnQtySaveQty.Location = new System.Drawing.Point(560, 6);
            this.btnQtySaveQty.Name = "btnQtySaveQty";
            this.btnQtySaveQty.Size = new System.Drawing.Size(120, 26);
            this.btnQtySaveQty.Text = "Qty Save Qty";
            this.tabQuantiy.Controls.Add(this.btnQtySaveQty);
            // 
            // btnQtyGetTQty
            // 
            this.btnQtyGetTQty.Location = new System.Drawing.Point(686, 6);
            this.btnQtyGetTQty.Name = "btnQtyGetTQty";
            this.btnQtyGetTQty.Size = new System.Drawing.Size(120, 26);
            this.btnQtyGetTQty.Text = "Qty Get TQty";
            this.tabQuantiy.Controls.Add(this.btnQtyGetTQty);
            // 
            // btnWDClearAll
            // 
            this.btnWDClearAll.Location = new System.Drawing.Point(6, 38);
            this.btnWDClearAll.Name = "btnWDClearAll";
            this.btnWDClearAll.Size = new System.Drawing.Size(120, 26);
            this.btnWDClearAll.Text = "WDClear All";
            this.tabWorkDone.Controls.Add(this.btnWDClearAll);
            // 
            // lblMsg
            // 
            this.lblMsg.Location = new System.Drawing.Point(132, 38);
            this.lblMsg.Name = "lblMsg";
            this.lblMsg.Size = new System.Drawing.Size(120, 22);
            this.lblMsg.Text = "Msg";
            this.lblMsg.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabWorkDone.Controls.Add(this.lblMsg);
            // 
            // label23
            // 
            this.label23.Location = new System.Drawing.Point(1044, 6);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(120, 22);
            this.label23.Text = "Res Res Types";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabWFItem.Controls.Add(this.label23);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(6, 38);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(120, 22);
            this.label16.Text = "Res Res Types";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabWFItem.Controls.Add(this.label16);
            // 
            // cmbWDonePlan
            // 
            this.cmbWDonePlan.Location = new System.Drawing.Point(132, 6);
            this.cmbWDonePlan.Name = "cmbWDonePlan";
            this.cmbWDonePlan.Size = new System.Drawing.Size(150, 22);
            this.tabWorkDone.Controls.Add(this.cmbWDonePlan);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(6, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(120, 22);
            this.label2.Text = "WDone Plan";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabWorkDone.Controls.Add(this.label2);
            // 
            // cmbWDistPlan
            // 
            this.cmbWDistPlan.Location = new System.Drawing.Point(132, 6);
            this.cmbWDistPlan.Name = "cmbWDistPlan";
            this.cmbWDistPlan.Size = new System.Drawing.Size(150, 22);
            this.tabWorkDist.Controls.Add(this.cmbWDistPlan);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(6, 6);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(120, 22);
            this.label18.Text = "WDist Plan";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabWorkDist.Controls.Add(this.label18);
            // 
            // btnWFItemMoveDown
            // 
            this.btnWFItemMoveDown.Location = new System.Drawing.Point(792, 6);
            this.btnWFItemMoveDown.Name = "btnWFItemMoveDown";
            this.btnWFItemMoveDown.Size = new System.Drawing.Size(120, 26);
            this.btnWFItemMoveDown.Text = "WFItem Move Down";
            this.tabWFItem.Controls.Add(this.btnWFItemMoveDown);
            // 
            // btnWFItemMoveUp
            // 
            this.btnWFItemMoveUp.Location = new System.Drawing.Point(666, 6);
            this.btnWFItemMoveUp.Name = "btnWFItemMoveUp";
            this.btnWFItemMoveUp.Size = new System.Drawing.Size(120, 26);
            this.btnWFItemMoveUp.Text = "WFItem Move Up";
            this.tabWFItem.Controls.Add(this.btnWFItemMoveUp);
            // 
            // btnWFItemnselectAll
            // 
            this.btnWFItemnselectAll.Location = new System.Drawing.Point(918, 6);
            this.btnWFItemnselectAll.Name = "btnWFItemnselectAll";
            this.btnWFItemnselectAll.Size = new System.Drawing.Size(120, 26);
            this.btnWFItemnselectAll.Text = "WFItemnselect All";
            this.tabWFItem.Controls.Add(this.btnWFItemnselectAll);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(6, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(120, 22);
            this.label1.Text = "Qty Plan";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabQuantiy.Controls.Add(this.label1);
            // 
            // cmbQtyPlan
            // 
            this.cmbQtyPlan.Location = new System.Drawing.Point(132, 6);
            this.cmbQtyPlan.Name = "cmbQtyPlan";
            this.cmbQtyPlan.Size = new System.Drawing.Size(150, 22);
            this.tabQuantiy.Controls.Add(this.cmbQtyPlan);
            // 
            // TVWFItemWF
            // 
            this.TVWFItemWF.Location = new System.Drawing.Point(6, 74);
            this.TVWFItemWF.Name = "TVWFItemWF";
            this.TVWFItemWF.Size = new System.Drawing.Size(380, 440);
            this.tabWFItem.Controls.Add(this.TVWFItemWF);
            // 
            // TVWFItemSelWF
            // 
            this.TVWFItemSelWF.Location = new System.Drawing.Point(392, 74);
            this.TVWFItemSelWF.Name = "TVWFItemSelWF";
            this.TVWFItemSelWF.Size = new System.Drawing.Size(772, 440);
            this.tabWFItem.Controls.Add(this.TVWFItemSelWF);
            // 
            // SpShQty
            // 
            this.SpShQty.Location = new System.Drawing.Point(392, 42);
            this.SpShQty.Name = "SpShQty";
            this.SpShQty.Size = new System.Drawing.Size(772, 440);
            this.tabQuantiy.Controls.Add(this.SpShQty);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(6, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 22);
            this.label9.Text = "Qty Plan";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabWeeklyDist.Controls.Add(this.label9);
            // 
            // cmbWeekDistMonth
            // 
            this.cmbWeekDistMonth.Location = new System.Drawing.Point(132, 6);
            this.cmbWeekDistMonth.Name = "cmbWeekDistMonth";
            this.cmbWeekDistMonth.Size = new System.Drawing.Size(150, 22);
            this.tabWeeklyDist.Controls.Add(this.cmbWeekDistMonth);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(288, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(120, 22);
            this.label10.Text = "Week Dist Month";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabWeeklyDist.Controls.Add(this.label10);
            // 
            // cmbWeeekDistPlan
            // 
            this.cmbWeeekDistPlan.Location = new System.Drawing.Point(414, 6);
            this.cmbWeeekDistPlan.Name = "cmbWeeekDistPlan";
            this.cmbWeeekDistPlan.Size = new System.Drawing.Size(150, 22);
            this.tabWeeklyDist.Controls.Add(this.cmbWeeekDistPlan);
            // 
            // btnWeekDistSave
            // 
            this.btnWeekDistSave.Location = new System.Drawing.Point(570, 6);
            this.btnWeekDistSave.Name = "btnWeekDistSave";
            this.btnWeekDistSave.Size = new System.Drawing.Size(120, 26);
            this.btnWeekDistSave.Text = "Week Dist Save";
            this.tabWeeklyDist.Controls.Add(this.btnWeekDistSave);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(6, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(120, 22);
            this.label12.Text = "Res Plan";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabResource.Controls.Add(this.label12);
            // 
            // cmbResPlan
            // 
            this.cmbResPlan.Location = new System.Drawing.Point(132, 6);
            this.cmbResPlan.Name = "cmbResPlan";
            this.cmbResPlan.Size = new System.Drawing.Size(150, 22);
            this.tabResource.Controls.Add(this.cmbResPlan);
            // 
            // btnWeeklyDistribute
            // 
            this.btnWeeklyDistribute.Location = new System.Drawing.Point(978, 6);
            this.btnWeeklyDistribute.Name = "btnWeeklyDistribute";
            this.btnWeeklyDistribute.Size = new System.Drawing.Size(120, 26);
            this.btnWeeklyDistribute.Text = "Weekly Distribute";
            this.tabWeeklyDist.Controls.Add(this.btnWeeklyDistribute);
            // 
            // SpShWeeklyDis
            // 
            this.SpShWeeklyDis.Location = new System.Drawing.Point(6, 42);
            this.SpShWeeklyDis.Name = "SpShWeeklyDis";
            this.SpShWeeklyDis.Size = new System.Drawing.Size(1158, 440);
            this.tabWeeklyDist.Controls.Add(this.SpShWeeklyDis);
            // 
            // chkReviseMonthlyPlanning
            // 
            this.chkReviseMonthlyPlanning.Location = new System.Drawing.Point(6, 6);
            this.chkReviseMonthlyPlanning.Name = "chkReviseMonthlyPlanning";
            this.chkReviseMonthlyPlanning.Size = new System.Drawing.Size(140, 22);
            this.chkReviseMonthlyPlanning.Text = "Revise Monthly Planning";
            this.tabTargetDates.Controls.Add(this.chkReviseMonthlyPlanning);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(152, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(120, 22);
            this.label11.Text = "Cmb Target Plans";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabTargetDates.Controls.Add(this.label11);
            // 
            // CmbTargetPlans
            // 
            this.CmbTargetPlans.Location = new System.Drawing.Point(278, 6);
            this.CmbTargetPlans.Name = "CmbTargetPlans";
            this.CmbTargetPlans.Size = new System.Drawing.Size(150, 22);
            this.tabTargetDates.Controls.Add(this.CmbTargetPlans);
            // 
            // btnTargetSave
            // 
            this.btnTargetSave.Location = new System.Drawing.Point(434, 6);
            this.btnTargetSave.Name = "btnTargetSave";
            this.btnTargetSave.Size = new System.Drawing.Size(120, 26);
            this.btnTargetSave.Text = "Target Save";
            this.tabTargetDates.Controls.Add(this.btnTargetSave);
            // 
            // btnWFItemAdd
            // 
            this.btnWFItemAdd.Location = new System.Drawing.Point(288, 6);
            this.btnWFItemAdd.Name = "btnWFItemAdd";
            this.btnWFItemAdd.Size = new System.Drawing.Size(120, 26);
            this.btnWFItemAdd.Text = "WFItem Add";
            this.tabWFItem.Controls.Add(this.btnWFItemAdd);
            // 
            // btnWFItemRemove
            // 
            this.btnWFItemRemove.Location = new System.Drawing.Point(414, 6);
            this.btnWFItemRemove.Name = "btnWFItemRemove";
            this.btnWFItemRemove.Size = new System.Drawing.Size(120, 26);
            this.btnWFItemRemove.Text = "WFItem Remove";
            this.tabWFItem.Controls.Add(this.btnWFItemRemove);
            // 
            // btnWFItemDelPlan
            // 
            this.btnWFItemDelPlan.Location = new System.Drawing.Point(540, 6);
            this.btnWFItemDelPlan.Name = "btnWFItemDelPlan";
            this.btnWFItemDelPlan.Size = new System.Drawing.Size(120, 26);
            this.btnWFItemDelPlan.Text = "WFItem Del Plan";
            this.tabWFItem.Controls.Add(this.btnWFItemDelPlan);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(570, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(120, 22);
            this.label15.Text = "WDDPR 2";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabWorkDone.Controls.Add(this.label15);
            // 
            // cmbWDDPR2
            // 
            this.cmbWDDPR2.Location = new System.Drawing.Point(696, 6);
            this.cmbWDDPR2.Name = "cmbWDDPR2";
            this.cmbWDDPR2.Size = new System.Drawing.Size(150, 22);
            this.tabWorkDone.Controls.Add(this.cmbWDDPR2);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(288, 6);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(120, 22);
            this.label17.Text = "WDDPR 1";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabWorkDone.Controls.Add(this.label17);
            // 
            // cmbWDDPR1
            // 
            this.cmbWDDPR1.Location = new System.Drawing.Point(414, 6);
            this.cmbWDDPR1.Name = "cmbWDDPR1";
            this.cmbWDDPR1.Size = new System.Drawing.Size(150, 22);
            this.tabWorkDone.Controls.Add(this.cmbWDDPR1);
            // 
            // chkQtyMinor
            // 
            this.chkQtyMinor.Location = new System.Drawing.Point(288, 6);
            this.chkQtyMinor.Name = "chkQtyMinor";
            this.chkQtyMinor.Size = new System.Drawing.Size(140, 22);
            this.chkQtyMinor.Text = "Qty Minor";
            this.tabQuantiy.Controls.Add(this.chkQtyMinor);
            // 
            // chkWDShowMinor
            // 
            this.chkWDShowMinor.Location = new System.Drawing.Point(852, 6);
            this.chkWDShowMinor.Name = "chkWDShowMinor";
            this.chkWDShowMinor.Size = new System.Drawing.Size(140, 22);
            this.chkWDShowMinor.Text = "WDShow Minor";
            this.tabWorkDone.Controls.Add(this.chkWDShowMinor);
            // 
            // chkWDistShowMinor
            // 
            this.chkWDistShowMinor.Location = new System.Drawing.Point(288, 6);
            this.chkWDistShowMinor.Name = "chkWDistShowMinor";
            this.chkWDistShowMinor.Size = new System.Drawing.Size(140, 22);
            this.chkWDistShowMinor.Text = "WDist Show Minor";
            this.tabWorkDist.Controls.Add(this.chkWDistShowMinor);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(288, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(120, 22);
            this.label19.Text = "Plan Vs WDDPR 1";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPlanvsWD.Controls.Add(this.label19);
            // 
            // cmbPlanVsWDDPR1
            // 
            this.cmbPlanVsWDDPR1.Location = new System.Drawing.Point(414, 6);
            this.cmbPlanVsWDDPR1.Name = "cmbPlanVsWDDPR1";
            this.cmbPlanVsWDDPR1.Size = new System.Drawing.Size(150, 22);
            this.tabPlanvsWD.Controls.Add(this.cmbPlanVsWDDPR1);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(570, 6);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(120, 22);
            this.label20.Text = "Plan Vs WDDPR 2";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPlanvsWD.Controls.Add(this.label20);
            // 
            // cmbPlanVsWDDPR2
            // 
            this.cmbPlanVsWDDPR2.Location = new System.Drawing.Point(696, 6);
            this.cmbPlanVsWDDPR2.Name = "cmbPlanVsWDDPR2";
            this.cmbPlanVsWDDPR2.Size = new System.Drawing.Size(150, 22);
            this.tabPlanvsWD.Controls.Add(this.cmbPlanVsWDDPR2);
            // 
            // btnShow
            // 
            this.btnShow.Location = new System.Drawing.Point(852, 6);
            this.btnShow.Name = "btnShow";
            this.btnShow.Size = new System.Drawing.Size(120, 26);
            this.btnShow.Text = "Show";
            this.tabPlanvsWD.Controls.Add(this.btnShow);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 6);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(120, 22);
            this.label3.Text = "WFItems Plan";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabWFItem.Controls.Add(this.label3);
            // 
            // cmbWFItemsPlan
            // 
            this.cmbWFItemsPlan.Location = new System.Drawing.Point(132, 6);
            this.cmbWFItemsPlan.Name = "cmbWFItemsPlan";
            this.cmbWFItemsPlan.Size = new System.Drawing.Size(150, 22);
            this.tabWFItem.Controls.Add(this.cmbWFItemsPlan);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(6, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(120, 22);
            this.label4.Text = "Plan Vs WDPlan";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPlanvsWD.Controls.Add(this.label4);
            // 
            // cmbPlanVsWDPlan
            // 
            this.cmbPlanVsWDPlan.Location = new System.Drawing.Point(132, 6);
            this.cmbPlanVsWDPlan.Name = "cmbPlanVsWDPlan";
            this.cmbPlanVsWDPlan.Size = new System.Drawing.Size(150, 22);
            this.tabPlanvsWD.Controls.Add(this.cmbPlanVsWDPlan);
            // 
            // SpShTarget
            // 
            this.SpShTarget.Location = new System.Drawing.Point(6, 42);
            this.SpShTarget.Name = "SpShTarget";
            this.SpShTarget.Size = new System.Drawing.Size(1158, 440);
            this.tabTargetDates.Controls.Add(this.SpShTarget);
            // 
            // TC
            // 
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Controls.Add(this.tabResource);
            this.TC.Controls.Add(this.tabPlanvsWD);
            this.TC.Controls.Add(this.tabBarChart);
            this.TC.Controls.Add(this.tabSCurve);
            this.TC.Controls.Add(this.tabWorkDist);
            this.TC.Controls.Add(this.tabWorkDone);
            this.TC.Controls.Add(this.tabQuantiy);
            this.TC.Controls.Add(this.tabWFItem);
            this.TC.Controls.Add(this.tabWeeklyDist);
            this.TC.Controls.Add(this.tabTargetDates);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            // 
            // tabResource
            // 
            this.tabResource.AutoScroll = true;
            this.tabResource.Name = "tabResource";
            this.tabResource.Text = "Resource";
            this.tabResource.UseVisualStyleBackColor = true;
            // 
            // tabPlanvsWD
            // 
            this.tabPlanvsWD.AutoScroll = true;
            this.tabPlanvsWD.Name = "tabPlanvsWD";
            this.tabPlanvsWD.Text = "Planvs WD";
            this.tabPlanvsWD.UseVisualStyleBackColor = true;
            // 
            // tabBarChart
            // 
            this.tabBarChart.AutoScroll = true;
            this.tabBarChart.Name = "tabBarChart";
            this.tabBarChart.Text = "Bar Chart";
            this.tabBarChart.UseVisualStyleBackColor = true;
            // 
            // tabSCurve
            // 
            this.tabSCurve.AutoScroll = true;
            this.tabSCurve.Name = "tabSCurve";
            this.tabSCurve.Text = "SCurve";
            this.tabSCurve.UseVisualStyleBackColor = true;
            // 
            // tabWorkDist
            // 
            this.tabWorkDist.AutoScroll = true;
            this.tabWorkDist.Name = "tabWorkDist";
            this.tabWorkDist.Text = "Work Dist";
            this.tabWorkDist.UseVisualStyleBackColor = true;
            // 
            // tabWorkDone
            // 
            this.tabWorkDone.AutoScroll = true;
            this.tabWorkDone.Name = "tabWorkDone";
            this.tabWorkDone.Text = "Work Done";
            this.tabWorkDone.UseVisualStyleBackColor = true;
            // 
            // tabQuantiy
            // 
            this.tabQuantiy.AutoScroll = true;
            this.tabQuantiy.Name = "tabQuantiy";
            this.tabQuantiy.Text = "Quantiy";
            this.tabQuantiy.UseVisualStyleBackColor = true;
            // 
            // tabWFItem
            // 
            this.tabWFItem.AutoScroll = true;
            this.tabWFItem.Name = "tabWFItem";
            this.tabWFItem.Text = "WFItem";
            this.tabWFItem.UseVisualStyleBackColor = true;
            // 
            // tabWeeklyDist
            // 
            this.tabWeeklyDist.AutoScroll = true;
            this.tabWeeklyDist.Name = "tabWeeklyDist";
            this.tabWeeklyDist.Text = "Weekly Dist";
            this.tabWeeklyDist.UseVisualStyleBackColor = true;
            // 
            // tabTargetDates
            // 
            this.tabTargetDates.AutoScroll = true;
            this.tabTargetDates.Name = "tabTargetDates";
            this.tabTargetDates.Text = "Target Dates";
            this.tabTargetDates.UseVisualStyleBackColor = true;
            // 
            // menuStrip9
            // 
            this.mnuSCurve.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSCurveWriteExcel,
            this.mnuSCurveDrawMonthLine,
            this.mnuSCurveDraw});
            this.menuStrip9.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuSCurve,
            this.toolStripMenuItem8});
            this.menuStrip9.Name = "menuStrip9";
            // 
            // mnuSCurve
            // 
            this.mnuSCurve.Name = "mnuSCurve";
            this.mnuSCurve.Text = "SCurve";
            // 
            // mnuSCurveWriteExcel
            // 
            this.mnuSCurveWriteExcel.Name = "mnuSCurveWriteExcel";
            this.mnuSCurveWriteExcel.Text = "SCurve Write Excel";
            // 
            // toolStripMenuItem8
            // 
            this.toolStripMenuItem8.Name = "toolStripMenuItem8";
            this.toolStripMenuItem8.Text = "tool Strip Menu Item 8";
            // 
            // mnuSCurveDrawMonthLine
            // 
            this.mnuSCurveDrawMonthLine.Name = "mnuSCurveDrawMonthLine";
            this.mnuSCurveDrawMonthLine.Text = "SCurve Draw Month Line";
            // 
            // mnuSCurveDraw
            // 
            this.mnuSCurveDraw.Name = "mnuSCurveDraw";
            this.mnuSCurveDraw.Text = "SCurve Draw";
            // 
            // events
            // 
            this.btnWDistDelRow.Click += new System.EventHandler(this.btnWDistDelRow_Click);
            this.btnWDLoadAll.Click += new System.EventHandler(this.btnWDLoadAll_Click);
            this.SCWorkDone.ActiveSheetChanged += new DevExpress.Spreadsheet.ActiveSheetChangedEventHandler(this.SCWorkDone_ActiveSheetChanged);
            this.btnWDClearAll.Click += new System.EventHandler(this.btnWDClearAll_Click);
            this.chkWDShowMinor.CheckedChanged += new System.EventHandler(this.chkWDShowMinor_CheckedChanged);
            this.cmbWDDPR1.SelectedIndexChanged += new System.EventHandler(this.cmbWDDPR1_SelectedIndexChanged);
            this.cmbWDDPR2.SelectedIndexChanged += new System.EventHandler(this.cmbWDDPR2_SelectedIndexChanged);
            this.btnWDistEqually.Click += new System.EventHandler(this.btnWDistEqually_Click);
            this.btnWDistSave.Click += new System.EventHandler(this.btnWDistSave_Click);
            this.rbtnWDistShowPer.CheckedChanged += new System.EventHandler(this.rbtnWDistShowPer_CheckedChanged);
            this.rbtnWDistShowQty.CheckedChanged += new System.EventHandler(this.rbtnWDistShowQty_CheckedChanged);
            this.btnDelGarbage.Click += new System.EventHandler(this.btnDelGarbage_Click);
            this.btnWDistWrite.Click += new System.EventHandler(this.btnWDistWrite_Click);
            this.btnWDistRead.Click += new System.EventHandler(this.btnWDistRead_Click);
            this.cmbWDonePlan.SelectedIndexChanged += new System.EventHandler(this.cmbWDPlan_SelectedIndexChanged);
            this.cmbWDistPlan.SelectedIndexChanged += new System.EventHandler(this.cmbWDistPlan_SelectedIndexChanged);
            this.rbtnResShowAmount.CheckedChanged += new System.EventHandler(this.rbtnResShowAmount_CheckedChanged);
            this.rbtResPrj.CheckedChanged += new System.EventHandler(this.rbtResPrj_CheckedChanged);
            this.rbtResDirect.CheckedChanged += new System.EventHandler(this.rbtResDirect_CheckedChanged);
            this.rbtResAll.CheckedChanged += new System.EventHandler(this.rbtResAll_CheckedChanged);
            this.btnResExit.Click += new System.EventHandler(this.btnResExit_Click);
            this.rbtnShowByItem.CheckedChanged += new System.EventHandler(this.rbtResShowByItem_CheckedChanged);
            this.rbtnShowQty.CheckedChanged += new System.EventHandler(this.rbtResShowQty_CheckedChanged);
            this.lblResResSS.Click += new System.EventHandler(this.lblResResSS_Click);
            this.btnResCalc.Click += new System.EventHandler(this.btnResCalc_Click);
            this.cmbResResTypes.SelectedIndexChanged += new System.EventHandler(this.cmbResResTypes_SelectedIndexChanged);
            this.rbtnShowByRes.CheckedChanged += new System.EventHandler(this.rbtnShowByRes_CheckedChanged);
            this.cmbResPlan.SelectedIndexChanged += new System.EventHandler(this.cmbResPlan_SelectedIndexChanged);
            this.btnWeeklyDistribute.Click += new System.EventHandler(this.btnWeeklyDistribute_Click);
            this.cmbWeeekDistPlan.SelectedIndexChanged += new System.EventHandler(this.cmbWeeekDistPlan_SelectedIndexChanged);
            this.btnWeekDistSave.Click += new System.EventHandler(this.btnWeekDistSave_Click);
            this.cmbWeekDistMonth.SelectedIndexChanged += new System.EventHandler(this.cmbWeekDistMonth_SelectedIndexChanged);
            this.chkWDistShowMinor.CheckedChanged += new System.EventHandler(this.chkWDistShowMinor_CheckedChanged);
            this.CmbTargetPlans.SelectedIndexChanged += new System.EventHandler(this.CmbTargetPlans_SelectedIndexChanged);
            this.btnTargetSave.Click += new System.EventHandler(this.btnTargetSave_Click);
            this.SpShTarget.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShTarget_PopupMenuShowing);
            this.SpShTarget.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShTarget_MouseClick);
            this.TVSCurveMonths.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVSCurveMonths_AfterSelect);
            this.mnuSCurveDraw.Click += new System.EventHandler(this.mnuSCurveDraw_Click);
            this.mnuSCurveDrawMonthLine.Click += new System.EventHandler(this.mnuSCurveDrawMonthLine_Click);
            this.btnExportToXML.Click += new System.EventHandler(this.btnExportToXML_Click);
            this.TVBarChartMonths.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVBarChartMonths_AfterSelect);
            this.TVPlanvsActMonths.AfterCheck += new System.Windows.Forms.TreeViewEventHandler(this.TVPlanvsActMonths_AfterCheck);
            this.TVPlanvsActMonths.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVPlanvsActMonths_AfterSelect);
            this.rbtnPlanVsWDShowPer.CheckedChanged += new System.EventHandler(this.rbtnPlanVsWDShowPer_CheckedChanged);
            this.rbtnPlanVsWDShowQty.CheckedChanged += new System.EventHandler(this.rbtnPlanVsWDShowQty_CheckedChanged);
            this.rbtnPlanVsWDShowAmt.CheckedChanged += new System.EventHandler(this.rbtnPlanVsWDShowAmt_CheckedChanged);
            this.SpShRes.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SCRes_PopupMenuShowing);
            this.SpShWorkDist.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShWorkDist_PopupMenuShowing);
            this.SCWorkDone.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SCWorkDone_PopupMenuShowing);
            this.SpShQty.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SCItems_PopupMenuShowing);
            this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
            this.cmbPlanVsWDDPR1.SelectedIndexChanged += new System.EventHandler(this.cmbPlanVsWDDPR1_SelectedIndexChanged);
            this.cmbPlanVsWDDPR2.SelectedIndexChanged += new System.EventHandler(this.cmbPlanVsWDDPR2_SelectedIndexChanged);
            this.SpShWeeklyDis.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShWeeklyDis_PopupMenuShowing);
            this.SpShWeeklyDis.Click += new System.EventHandler(this.SpShWeeklyDis_Click);
            this.SPSCPlanvsWD.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCPlanvsWD_PopupMenuShowing);
            this.cmbWFItemsPlan.SelectedIndexChanged += new System.EventHandler(this.cmbWFItemsPlan_SelectedIndexChanged);
            this.TVWFItemSelWF.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFItemSelWF_AfterSelect);
            this.cmbPlanVsWDPlan.SelectedIndexChanged += new System.EventHandler(this.cmbPlanVsWDPlan_SelectedIndexChanged);
            this.VDSC.Load += new System.EventHandler(this.VDSC_Load);
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            this.TVBarChartMonths.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVBarChartMonths.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVSCurveMonths.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVSCurveMonths.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFItemWF.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFItemWF.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFItemSelWF.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFItemSelWF.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.btnWFItemRemove.Click += new System.EventHandler(this.btnWFItemRemove_Click);
            this.btnWFItemAdd.Click += new System.EventHandler(this.btnWFItemAdd_Click);
            this.btnWFItemDelPlan.Click += new System.EventHandler(this.btnWFItemDelPlan_Click);
            this.btnWFItemMoveUp.Click += new System.EventHandler(this.btnWFItemMoveUp_Click);
            this.btnWFItemMoveDown.Click += new System.EventHandler(this.btnWFItemMoveDown_Click);
            this.btnWFItemnselectAll.Click += new System.EventHandler(this.btnWFItemnselectAll_Click);
            this.btnQtyGetTQty.Click += new System.EventHandler(this.btnQtyGetTQty_Click);
            this.TVQtyPlan.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVQtyPlan_AfterSelect);
            this.btnItemDelMonth.Click += new System.EventHandler(this.btnItemDelMonth_Click);
            this.btnQtySaveQty.Click += new System.EventHandler(this.btnQtySaveQty_Click);
            this.btnQtyResetRate.Click += new System.EventHandler(this.btnQtyResetRate_Click);
            this.SpShQty.ActiveSheetChanged += new DevExpress.Spreadsheet.ActiveSheetChangedEventHandler(this.SCItems_ActiveSheetChanged);
            this.SpShQty.Click += new System.EventHandler(this.SpShQty_Click);
            this.cmbQtyPlan.SelectedIndexChanged += new System.EventHandler(this.cmbQtyPlan_SelectedIndexChanged);
            this.chkQtyMinor.CheckedChanged += new System.EventHandler(this.chkQtyMinor_CheckedChanged);
            // 
            // frmMonthlyPercentPlanning
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.TC);
            this.Name = "frmMonthlyPercentPlanning";
            this.Text = "Monthly Percent Planning";
            this.Load += new System.EventHandler(this.frmPlanningPercent_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMonthlyPercentPlanning_FormClosing);
            this.tabResource.ResumeLayout(false);
            this.tabPlanvsWD.ResumeLayout(false);
            this.tabBarChart.ResumeLayout(false);
            this.tabSCurve.ResumeLayout(false);
            this.tabWorkDist.ResumeLayout(false);
            this.tabWorkDone.ResumeLayout(false);
            this.tabQuantiy.ResumeLayout(false);
            this.TC.ResumeLayout(false);
            this.tabWFItem.ResumeLayout(false);
            this.tabWeeklyDist.ResumeLayout(false);
            this.tabTargetDates.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        private System.Windows.Forms.ToolStripMenuItem mnuSCurveDraw;
        private System.Windows.Forms.TreeView TVPlanvsActMonths;
        private System.Windows.Forms.TreeView TVQtyPlan;
        private System.Windows.Forms.Button btnItemDelMonth;
    }
}
