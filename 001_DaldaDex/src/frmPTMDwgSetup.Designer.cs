namespace DaldaDex
{
    partial class frmPTMDwgSetup
    {
        /// <summary>
        /// The controls this form's code uses, laid out plainly: one tab page per group.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.TC = new System.Windows.Forms.TabControl();
            this.tabDrawingSetup = new System.Windows.Forms.TabPage();
            this.tabItem = new System.Windows.Forms.TabPage();
            this.cmbAnnoLineWeight = new System.Windows.Forms.ComboBox();
            this.label6 = new System.Windows.Forms.Label();
            this.cmbAnnoLineType = new System.Windows.Forms.ComboBox();
            this.lblAnnoColor = new System.Windows.Forms.Label();
            this.txtAnnoTextSize = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.btnTaskSave = new System.Windows.Forms.Button();
            this.btnTaskExit = new System.Windows.Forms.Button();
            this.lblPrjPropertyValue = new System.Windows.Forms.Label();
            this.TVItems = new System.Windows.Forms.TreeView();
            this.btnDwgSetupSave = new System.Windows.Forms.Button();
            this.btnDwgSetupExit = new System.Windows.Forms.Button();
            this.tabTextSetup = new System.Windows.Forms.TabPage();
            this.btnValueExit = new System.Windows.Forms.Button();
            this.btnValueDown = new System.Windows.Forms.Button();
            this.btnValueUp = new System.Windows.Forms.Button();
            this.lstPhases = new System.Windows.Forms.ListBox();
            this.label3 = new System.Windows.Forms.Label();
            this.btnDwgLoadDefault = new System.Windows.Forms.Button();
            this.tabResource = new System.Windows.Forms.TabPage();
            this.tabPhase = new System.Windows.Forms.TabPage();
            this.tabWorkFront = new System.Windows.Forms.TabPage();
            this.TVResAnnotation = new System.Windows.Forms.TreeView();
            this.cmbResLineWt = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cmbResLineType = new System.Windows.Forms.ComboBox();
            this.lblResAnno = new System.Windows.Forms.Label();
            this.txtResTxtSize = new System.Windows.Forms.TextBox();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.btnResSave = new System.Windows.Forms.Button();
            this.btnResExit = new System.Windows.Forms.Button();
            this.label11 = new System.Windows.Forms.Label();
            this.TVPhaseAnno = new System.Windows.Forms.TreeView();
            this.cmbPhaseLineWt = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.cmbPhaseLineType = new System.Windows.Forms.ComboBox();
            this.lblPhaseAno = new System.Windows.Forms.Label();
            this.txtPhaseTxtSize = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label14 = new System.Windows.Forms.Label();
            this.btnPhaseSave = new System.Windows.Forms.Button();
            this.btnPhaseExit = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.TVWFAnno = new System.Windows.Forms.TreeView();
            this.cmbWFLineWt = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cmbWFLineType = new System.Windows.Forms.ComboBox();
            this.lblWFAnno = new System.Windows.Forms.Label();
            this.txtWFTxtSize = new System.Windows.Forms.TextBox();
            this.label17 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.btnWFSave = new System.Windows.Forms.Button();
            this.btnWFExit = new System.Windows.Forms.Button();
            this.label19 = new System.Windows.Forms.Label();
            this.tabStructure = new System.Windows.Forms.TabPage();
            this.btnStDataSave = new System.Windows.Forms.Button();
            this.btnStExit = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.txtTitleFontSz = new System.Windows.Forms.TextBox();
            this.chkShowBorder = new System.Windows.Forms.CheckBox();
            this.txtGenReportChartDetumBoxWidth = new System.Windows.Forms.TextBox();
            this.txtGenReportChartTextSz = new System.Windows.Forms.TextBox();
            this.txtGenKMLineColor = new System.Windows.Forms.TextBox();
            this.txtGenCH100Color = new System.Windows.Forms.TextBox();
            this.txtGenCH10Color = new System.Windows.Forms.TextBox();
            this.txtGenMonthLineColor = new System.Windows.Forms.TextBox();
            this.txtGenWeekLineColor = new System.Windows.Forms.TextBox();
            this.txtGenDayLineColor = new System.Windows.Forms.TextBox();
            this.txtGenHolidayColor = new System.Windows.Forms.TextBox();
            this.txtGenTimeLineScale = new System.Windows.Forms.TextBox();
            this.txtGenCHScale = new System.Windows.Forms.TextBox();
            this.txtGenToolTipTxtSz = new System.Windows.Forms.TextBox();
            this.label31 = new System.Windows.Forms.Label();
            this.label29 = new System.Windows.Forms.Label();
            this.label27 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label24 = new System.Windows.Forms.Label();
            this.btnItemDefaults = new System.Windows.Forms.Button();
            this.btnResDefaults = new System.Windows.Forms.Button();
            this.btnPhaseDefaults = new System.Windows.Forms.Button();
            this.btnWFDefaults = new System.Windows.Forms.Button();
            this.btnSTDefaults = new System.Windows.Forms.Button();
            this.btnItemDelAll = new System.Windows.Forms.Button();
            this.btnSTDelAll = new System.Windows.Forms.Button();
            this.btnResDelAll = new System.Windows.Forms.Button();
            this.btnPhaseDelAll = new System.Windows.Forms.Button();
            this.btnWFDelAll = new System.Windows.Forms.Button();
            this.label48 = new System.Windows.Forms.Label();
            this.label47 = new System.Windows.Forms.Label();
            this.txtDistBetItemsST = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.cmbSTBorderLineWeight = new System.Windows.Forms.ComboBox();
            this.txtDistBetST = new System.Windows.Forms.TextBox();
            this.label20 = new System.Windows.Forms.Label();
            this.lblBorderColor = new System.Windows.Forms.Label();
            this.VDFC = new MiviTro.Professional.Control.MiviTroBaseControl();
            this.ChkMajor = new System.Windows.Forms.CheckBox();
            this.ChkMinor = new System.Windows.Forms.CheckBox();
            this.ChkKM = new System.Windows.Forms.CheckBox();
            this.ChkMonth = new System.Windows.Forms.CheckBox();
            this.ChkDay = new System.Windows.Forms.CheckBox();
            this.ChkWeek = new System.Windows.Forms.CheckBox();
            this.tabMisc = new System.Windows.Forms.TabPage();
            this.label33 = new System.Windows.Forms.Label();
            this.txtLinkColor = new System.Windows.Forms.TextBox();
            this.cmbLinkLineTypeLine = new System.Windows.Forms.ComboBox();
            this.label21 = new System.Windows.Forms.Label();
            this.btnLinkSave = new System.Windows.Forms.Button();
            this.txtLinkRadius = new System.Windows.Forms.TextBox();
            this.label35 = new System.Windows.Forms.Label();
            this.txtLTScale = new System.Windows.Forms.TextBox();
            this.label37 = new System.Windows.Forms.Label();
            this.txtDistBetItemsRS = new System.Windows.Forms.TextBox();
            this.label43 = new System.Windows.Forms.Label();
            this.chkLinksShowLine = new System.Windows.Forms.CheckBox();
            this.chkLinksShowCircle = new System.Windows.Forms.CheckBox();
            this.cmbLinkLineTypeCircle = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.rbtCircle = new System.Windows.Forms.RadioButton();
            this.rbtLine = new System.Windows.Forms.RadioButton();
            this.txtResConRadius = new System.Windows.Forms.TextBox();
            this.label52 = new System.Windows.Forms.Label();
            this.cmbResConLineTypes = new System.Windows.Forms.ComboBox();
            this.label50 = new System.Windows.Forms.Label();
            this.txtExtColor = new System.Windows.Forms.TextBox();
            this.label53 = new System.Windows.Forms.Label();
            this.txtExtLinkRadius = new System.Windows.Forms.TextBox();
            this.label54 = new System.Windows.Forms.Label();
            this.cmbExtLinkTypeLine = new System.Windows.Forms.ComboBox();
            this.label55 = new System.Windows.Forms.Label();
            this.tabBreakCH = new System.Windows.Forms.TabPage();
            this.btnHLLExit = new System.Windows.Forms.Button();
            this.TVHLLoc = new System.Windows.Forms.TreeView();
            this.label62 = new System.Windows.Forms.Label();
            this.btnHLUnSelAll = new System.Windows.Forms.Button();
            this.btnHLSelAll = new System.Windows.Forms.Button();
            this.btnHLSave = new System.Windows.Forms.Button();
            this.lblHLColor = new System.Windows.Forms.Label();
            this.label56 = new System.Windows.Forms.Label();
            this.CmbHLLineWt = new System.Windows.Forms.ComboBox();
            this.CmbHLLineType = new System.Windows.Forms.ComboBox();
            this.label57 = new System.Windows.Forms.Label();
            this.label59 = new System.Windows.Forms.Label();
            this.ChkBCHShowSS = new System.Windows.Forms.CheckBox();
            this.tabDwgSetup = new System.Windows.Forms.TabPage();
            this.btnDwgSetupReadExit = new System.Windows.Forms.Button();
            this.btnDwgSetupWriteFile = new System.Windows.Forms.Button();
            this.btnDwgSetupReadFile = new System.Windows.Forms.Button();
            this.DGVDwgSetUpRead = new System.Windows.Forms.DataGridView();
            this.tabLineProp = new System.Windows.Forms.TabPage();
            this.btnLinePropExit = new System.Windows.Forms.Button();
            this.btnLinePropWrite = new System.Windows.Forms.Button();
            this.btnLinePropRead = new System.Windows.Forms.Button();
            this.DGVLineProp = new System.Windows.Forms.DataGridView();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.mColorDialog = new System.Windows.Forms.ColorDialog();
            this.SCtem = new System.Windows.Forms.SplitContainer();
            this.label51 = new System.Windows.Forms.Label();
            this.SCStr = new System.Windows.Forms.SplitContainer();
            this.SCRes = new System.Windows.Forms.SplitContainer();
            this.label58 = new System.Windows.Forms.Label();
            this.SCPhase = new System.Windows.Forms.SplitContainer();
            this.label60 = new System.Windows.Forms.Label();
            this.SCWF = new System.Windows.Forms.SplitContainer();
            this.label61 = new System.Windows.Forms.Label();
            this.SCTextSetup1 = new System.Windows.Forms.SplitContainer();
            this.SCTextSetup2 = new System.Windows.Forms.SplitContainer();
            this.SCBreakCH = new System.Windows.Forms.SplitContainer();
            this.SCDwgSetUp = new System.Windows.Forms.SplitContainer();
            this.SCLineProp = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.lblPointAddpoints = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.lstParam = new System.Windows.Forms.CheckedListBox();
            this.label63 = new System.Windows.Forms.Label();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.label64 = new System.Windows.Forms.Label();
            this.label65 = new System.Windows.Forms.Label();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.label70 = new System.Windows.Forms.Label();
            this.label71 = new System.Windows.Forms.Label();
            this.label72 = new System.Windows.Forms.Label();
            this.TC.SuspendLayout();
            this.tabDrawingSetup.SuspendLayout();
            this.tabItem.SuspendLayout();
            this.tabTextSetup.SuspendLayout();
            this.tabResource.SuspendLayout();
            this.tabPhase.SuspendLayout();
            this.tabWorkFront.SuspendLayout();
            this.tabStructure.SuspendLayout();
            this.tabMisc.SuspendLayout();
            this.tabBreakCH.SuspendLayout();
            this.tabDwgSetup.SuspendLayout();
            this.tabLineProp.SuspendLayout();
            this.SuspendLayout();
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(542, 6);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(110, 22);
            this.label6.Text = "Line Weight";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItem.Controls.Add(this.label6);
            // 
            // cmbAnnoLineWeight
            // 
            this.cmbAnnoLineWeight.Location = new System.Drawing.Point(658, 6);
            this.cmbAnnoLineWeight.Name = "cmbAnnoLineWeight";
            this.cmbAnnoLineWeight.Size = new System.Drawing.Size(160, 22);
            this.tabItem.Controls.Add(this.cmbAnnoLineWeight);
            // 
            // lblAnnoColor
            // 
            this.lblAnnoColor.Location = new System.Drawing.Point(830, 6);
            this.lblAnnoColor.Name = "lblAnnoColor";
            this.lblAnnoColor.Size = new System.Drawing.Size(110, 22);
            this.lblAnnoColor.Text = "Colour";
            this.lblAnnoColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItem.Controls.Add(this.lblAnnoColor);
            // 
            // cmbAnnoLineType
            // 
            this.cmbAnnoLineType.Location = new System.Drawing.Point(370, 6);
            this.cmbAnnoLineType.Name = "cmbAnnoLineType";
            this.cmbAnnoLineType.Size = new System.Drawing.Size(160, 22);
            this.tabItem.Controls.Add(this.cmbAnnoLineType);
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(6, 6);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(110, 22);
            this.label5.Text = "Text Size";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItem.Controls.Add(this.label5);
            // 
            // txtAnnoTextSize
            // 
            this.txtAnnoTextSize.Location = new System.Drawing.Point(122, 6);
            this.txtAnnoTextSize.Name = "txtAnnoTextSize";
            this.txtAnnoTextSize.Size = new System.Drawing.Size(120, 22);
            this.tabItem.Controls.Add(this.txtAnnoTextSize);
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(254, 6);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(110, 22);
            this.label4.Text = "Line Type";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabItem.Controls.Add(this.label4);
            // 
            // btnTaskSave
            // 
            this.btnTaskSave.Location = new System.Drawing.Point(6, 36);
            this.btnTaskSave.Name = "btnTaskSave";
            this.btnTaskSave.Size = new System.Drawing.Size(120, 26);
            this.btnTaskSave.Text = "Task Save";
            this.tabItem.Controls.Add(this.btnTaskSave);
            // 
            // btnTaskExit
            // 
            this.btnTaskExit.Location = new System.Drawing.Point(402, 36);
            this.btnTaskExit.Name = "btnTaskExit";
            this.btnTaskExit.Size = new System.Drawing.Size(120, 26);
            this.btnTaskExit.Text = "Task Exit";
            this.tabItem.Controls.Add(this.btnTaskExit);
            // 
            // lblPrjPropertyValue
            // 
            this.lblPrjPropertyValue.Location = new System.Drawing.Point(6, 70);
            this.lblPrjPropertyValue.Name = "lblPrjPropertyValue";
            this.lblPrjPropertyValue.Size = new System.Drawing.Size(1160, 20);
            this.lblPrjPropertyValue.Text = "Items";
            this.lblPrjPropertyValue.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabItem.Controls.Add(this.lblPrjPropertyValue);
            // 
            // btnDwgSetupSave
            // 
            this.btnDwgSetupSave.Location = new System.Drawing.Point(6, 156);
            this.btnDwgSetupSave.Name = "btnDwgSetupSave";
            this.btnDwgSetupSave.Size = new System.Drawing.Size(120, 26);
            this.btnDwgSetupSave.Text = "Save";
            this.tabDrawingSetup.Controls.Add(this.btnDwgSetupSave);
            // 
            // btnDwgSetupExit
            // 
            this.btnDwgSetupExit.Location = new System.Drawing.Point(270, 156);
            this.btnDwgSetupExit.Name = "btnDwgSetupExit";
            this.btnDwgSetupExit.Size = new System.Drawing.Size(120, 26);
            this.btnDwgSetupExit.Text = "Exit";
            this.tabDrawingSetup.Controls.Add(this.btnDwgSetupExit);
            // 
            // TVItems
            // 
            this.TVItems.Location = new System.Drawing.Point(6, 92);
            this.TVItems.Name = "TVItems";
            this.TVItems.Size = new System.Drawing.Size(1160, 608);
            this.tabItem.Controls.Add(this.TVItems);
            // 
            // btnValueExit
            // 
            this.btnValueExit.Location = new System.Drawing.Point(270, 6);
            this.btnValueExit.Name = "btnValueExit";
            this.btnValueExit.Size = new System.Drawing.Size(120, 26);
            this.btnValueExit.Text = "Value Exit";
            this.tabTextSetup.Controls.Add(this.btnValueExit);
            // 
            // btnValueDown
            // 
            this.btnValueDown.Location = new System.Drawing.Point(138, 6);
            this.btnValueDown.Name = "btnValueDown";
            this.btnValueDown.Size = new System.Drawing.Size(120, 26);
            this.btnValueDown.Text = "Value Down";
            this.tabTextSetup.Controls.Add(this.btnValueDown);
            // 
            // btnValueUp
            // 
            this.btnValueUp.Location = new System.Drawing.Point(6, 6);
            this.btnValueUp.Name = "btnValueUp";
            this.btnValueUp.Size = new System.Drawing.Size(120, 26);
            this.btnValueUp.Text = "Value Up";
            this.tabTextSetup.Controls.Add(this.btnValueUp);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(6, 40);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(400, 20);
            this.label3.Text = "Phases";
            this.label3.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabTextSetup.Controls.Add(this.label3);
            // 
            // btnDwgLoadDefault
            // 
            this.btnDwgLoadDefault.Location = new System.Drawing.Point(138, 156);
            this.btnDwgLoadDefault.Name = "btnDwgLoadDefault";
            this.btnDwgLoadDefault.Size = new System.Drawing.Size(120, 26);
            this.btnDwgLoadDefault.Text = "Load Defaults";
            this.tabDrawingSetup.Controls.Add(this.btnDwgLoadDefault);
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(542, 6);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(110, 22);
            this.label7.Text = "Line Weight";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabResource.Controls.Add(this.label7);
            // 
            // cmbResLineWt
            // 
            this.cmbResLineWt.Location = new System.Drawing.Point(658, 6);
            this.cmbResLineWt.Name = "cmbResLineWt";
            this.cmbResLineWt.Size = new System.Drawing.Size(160, 22);
            this.tabResource.Controls.Add(this.cmbResLineWt);
            // 
            // lblResAnno
            // 
            this.lblResAnno.Location = new System.Drawing.Point(830, 6);
            this.lblResAnno.Name = "lblResAnno";
            this.lblResAnno.Size = new System.Drawing.Size(110, 22);
            this.lblResAnno.Text = "Colour";
            this.lblResAnno.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabResource.Controls.Add(this.lblResAnno);
            // 
            // cmbResLineType
            // 
            this.cmbResLineType.Location = new System.Drawing.Point(370, 6);
            this.cmbResLineType.Name = "cmbResLineType";
            this.cmbResLineType.Size = new System.Drawing.Size(160, 22);
            this.tabResource.Controls.Add(this.cmbResLineType);
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(6, 6);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(110, 22);
            this.label9.Text = "Text Size";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabResource.Controls.Add(this.label9);
            // 
            // txtResTxtSize
            // 
            this.txtResTxtSize.Location = new System.Drawing.Point(122, 6);
            this.txtResTxtSize.Name = "txtResTxtSize";
            this.txtResTxtSize.Size = new System.Drawing.Size(120, 22);
            this.tabResource.Controls.Add(this.txtResTxtSize);
            // 
            // label10
            // 
            this.label10.Location = new System.Drawing.Point(254, 6);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(110, 22);
            this.label10.Text = "Line Type";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabResource.Controls.Add(this.label10);
            // 
            // btnResSave
            // 
            this.btnResSave.Location = new System.Drawing.Point(6, 64);
            this.btnResSave.Name = "btnResSave";
            this.btnResSave.Size = new System.Drawing.Size(120, 26);
            this.btnResSave.Text = "Res Save";
            this.tabResource.Controls.Add(this.btnResSave);
            // 
            // btnResExit
            // 
            this.btnResExit.Location = new System.Drawing.Point(402, 64);
            this.btnResExit.Name = "btnResExit";
            this.btnResExit.Size = new System.Drawing.Size(120, 26);
            this.btnResExit.Text = "Res Exit";
            this.tabResource.Controls.Add(this.btnResExit);
            // 
            // btnResDefaults
            // 
            this.btnResDefaults.Location = new System.Drawing.Point(138, 64);
            this.btnResDefaults.Name = "btnResDefaults";
            this.btnResDefaults.Size = new System.Drawing.Size(120, 26);
            this.btnResDefaults.Text = "Res Defaults";
            this.tabResource.Controls.Add(this.btnResDefaults);
            // 
            // btnResDelAll
            // 
            this.btnResDelAll.Location = new System.Drawing.Point(270, 64);
            this.btnResDelAll.Name = "btnResDelAll";
            this.btnResDelAll.Size = new System.Drawing.Size(120, 26);
            this.btnResDelAll.Text = "Res Del All";
            this.tabResource.Controls.Add(this.btnResDelAll);
            // 
            // label52
            // 
            this.label52.Location = new System.Drawing.Point(6, 96);
            this.label52.Name = "label52";
            this.label52.Size = new System.Drawing.Size(110, 22);
            this.label52.Text = "Res Con Radius";
            this.label52.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMisc.Controls.Add(this.label52);
            // 
            // txtResConRadius
            // 
            this.txtResConRadius.Location = new System.Drawing.Point(122, 96);
            this.txtResConRadius.Name = "txtResConRadius";
            this.txtResConRadius.Size = new System.Drawing.Size(120, 22);
            this.tabMisc.Controls.Add(this.txtResConRadius);
            // 
            // label50
            // 
            this.label50.Location = new System.Drawing.Point(254, 96);
            this.label50.Name = "label50";
            this.label50.Size = new System.Drawing.Size(110, 22);
            this.label50.Text = "Res Con Type";
            this.label50.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMisc.Controls.Add(this.label50);
            // 
            // cmbResConLineTypes
            // 
            this.cmbResConLineTypes.Location = new System.Drawing.Point(370, 96);
            this.cmbResConLineTypes.Name = "cmbResConLineTypes";
            this.cmbResConLineTypes.Size = new System.Drawing.Size(160, 22);
            this.tabMisc.Controls.Add(this.cmbResConLineTypes);
            // 
            // TVResAnnotation
            // 
            this.TVResAnnotation.Location = new System.Drawing.Point(6, 98);
            this.TVResAnnotation.Name = "TVResAnnotation";
            this.TVResAnnotation.Size = new System.Drawing.Size(1160, 602);
            this.tabResource.Controls.Add(this.TVResAnnotation);
            // 
            // label11
            // 
            this.label11.Location = new System.Drawing.Point(542, 6);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(110, 22);
            this.label11.Text = "Line Weight";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPhase.Controls.Add(this.label11);
            // 
            // cmbPhaseLineWt
            // 
            this.cmbPhaseLineWt.Location = new System.Drawing.Point(658, 6);
            this.cmbPhaseLineWt.Name = "cmbPhaseLineWt";
            this.cmbPhaseLineWt.Size = new System.Drawing.Size(160, 22);
            this.tabPhase.Controls.Add(this.cmbPhaseLineWt);
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(254, 6);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(110, 22);
            this.label8.Text = "Line Type";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPhase.Controls.Add(this.label8);
            // 
            // cmbPhaseLineType
            // 
            this.cmbPhaseLineType.Location = new System.Drawing.Point(370, 6);
            this.cmbPhaseLineType.Name = "cmbPhaseLineType";
            this.cmbPhaseLineType.Size = new System.Drawing.Size(160, 22);
            this.tabPhase.Controls.Add(this.cmbPhaseLineType);
            // 
            // lblPhaseAno
            // 
            this.lblPhaseAno.Location = new System.Drawing.Point(830, 6);
            this.lblPhaseAno.Name = "lblPhaseAno";
            this.lblPhaseAno.Size = new System.Drawing.Size(110, 22);
            this.lblPhaseAno.Text = "Colour";
            this.lblPhaseAno.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPhase.Controls.Add(this.lblPhaseAno);
            // 
            // txtPhaseTxtSize
            // 
            this.txtPhaseTxtSize.Location = new System.Drawing.Point(122, 6);
            this.txtPhaseTxtSize.Name = "txtPhaseTxtSize";
            this.txtPhaseTxtSize.Size = new System.Drawing.Size(120, 22);
            this.tabPhase.Controls.Add(this.txtPhaseTxtSize);
            // 
            // label14
            // 
            this.label14.Location = new System.Drawing.Point(6, 6);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(110, 22);
            this.label14.Text = "Text Size";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabPhase.Controls.Add(this.label14);
            // 
            // btnPhaseSave
            // 
            this.btnPhaseSave.Location = new System.Drawing.Point(6, 36);
            this.btnPhaseSave.Name = "btnPhaseSave";
            this.btnPhaseSave.Size = new System.Drawing.Size(120, 26);
            this.btnPhaseSave.Text = "Phase Save";
            this.tabPhase.Controls.Add(this.btnPhaseSave);
            // 
            // label13
            // 
            this.label13.Location = new System.Drawing.Point(6, 70);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(1160, 20);
            this.label13.Text = "Phases";
            this.label13.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabPhase.Controls.Add(this.label13);
            // 
            // btnPhaseExit
            // 
            this.btnPhaseExit.Location = new System.Drawing.Point(402, 36);
            this.btnPhaseExit.Name = "btnPhaseExit";
            this.btnPhaseExit.Size = new System.Drawing.Size(120, 26);
            this.btnPhaseExit.Text = "Phase Exit";
            this.tabPhase.Controls.Add(this.btnPhaseExit);
            // 
            // btnPhaseDefaults
            // 
            this.btnPhaseDefaults.Location = new System.Drawing.Point(138, 36);
            this.btnPhaseDefaults.Name = "btnPhaseDefaults";
            this.btnPhaseDefaults.Size = new System.Drawing.Size(120, 26);
            this.btnPhaseDefaults.Text = "Phase Defaults";
            this.tabPhase.Controls.Add(this.btnPhaseDefaults);
            // 
            // btnPhaseDelAll
            // 
            this.btnPhaseDelAll.Location = new System.Drawing.Point(270, 36);
            this.btnPhaseDelAll.Name = "btnPhaseDelAll";
            this.btnPhaseDelAll.Size = new System.Drawing.Size(120, 26);
            this.btnPhaseDelAll.Text = "Phase Del All";
            this.tabPhase.Controls.Add(this.btnPhaseDelAll);
            // 
            // lstPhases
            // 
            this.lstPhases.Location = new System.Drawing.Point(6, 62);
            this.lstPhases.Name = "lstPhases";
            this.lstPhases.Size = new System.Drawing.Size(400, 638);
            this.tabTextSetup.Controls.Add(this.lstPhases);
            // 
            // TVPhaseAnno
            // 
            this.TVPhaseAnno.Location = new System.Drawing.Point(6, 92);
            this.TVPhaseAnno.Name = "TVPhaseAnno";
            this.TVPhaseAnno.Size = new System.Drawing.Size(1160, 608);
            this.tabPhase.Controls.Add(this.TVPhaseAnno);
            // 
            // label15
            // 
            this.label15.Location = new System.Drawing.Point(542, 6);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(110, 22);
            this.label15.Text = "Line Weight";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabWorkFront.Controls.Add(this.label15);
            // 
            // cmbWFLineWt
            // 
            this.cmbWFLineWt.Location = new System.Drawing.Point(658, 6);
            this.cmbWFLineWt.Name = "cmbWFLineWt";
            this.cmbWFLineWt.Size = new System.Drawing.Size(160, 22);
            this.tabWorkFront.Controls.Add(this.cmbWFLineWt);
            // 
            // label12
            // 
            this.label12.Location = new System.Drawing.Point(254, 6);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(110, 22);
            this.label12.Text = "Line Type";
            this.label12.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabWorkFront.Controls.Add(this.label12);
            // 
            // cmbWFLineType
            // 
            this.cmbWFLineType.Location = new System.Drawing.Point(370, 6);
            this.cmbWFLineType.Name = "cmbWFLineType";
            this.cmbWFLineType.Size = new System.Drawing.Size(160, 22);
            this.tabWorkFront.Controls.Add(this.cmbWFLineType);
            // 
            // lblWFAnno
            // 
            this.lblWFAnno.Location = new System.Drawing.Point(830, 6);
            this.lblWFAnno.Name = "lblWFAnno";
            this.lblWFAnno.Size = new System.Drawing.Size(110, 22);
            this.lblWFAnno.Text = "Colour";
            this.lblWFAnno.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabWorkFront.Controls.Add(this.lblWFAnno);
            // 
            // txtWFTxtSize
            // 
            this.txtWFTxtSize.Location = new System.Drawing.Point(122, 6);
            this.txtWFTxtSize.Name = "txtWFTxtSize";
            this.txtWFTxtSize.Size = new System.Drawing.Size(120, 22);
            this.tabWorkFront.Controls.Add(this.txtWFTxtSize);
            // 
            // label17
            // 
            this.label17.Location = new System.Drawing.Point(6, 6);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(110, 22);
            this.label17.Text = "Text Size";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabWorkFront.Controls.Add(this.label17);
            // 
            // label18
            // 
            this.label18.Location = new System.Drawing.Point(6, 70);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(1160, 20);
            this.label18.Text = "Work Fronts";
            this.label18.TextAlign = System.Drawing.ContentAlignment.BottomLeft;
            this.tabWorkFront.Controls.Add(this.label18);
            // 
            // btnWFSave
            // 
            this.btnWFSave.Location = new System.Drawing.Point(6, 36);
            this.btnWFSave.Name = "btnWFSave";
            this.btnWFSave.Size = new System.Drawing.Size(120, 26);
            this.btnWFSave.Text = "WFSave";
            this.tabWorkFront.Controls.Add(this.btnWFSave);
            // 
            // btnWFExit
            // 
            this.btnWFExit.Location = new System.Drawing.Point(402, 36);
            this.btnWFExit.Name = "btnWFExit";
            this.btnWFExit.Size = new System.Drawing.Size(120, 26);
            this.btnWFExit.Text = "WFExit";
            this.tabWorkFront.Controls.Add(this.btnWFExit);
            // 
            // label19
            // 
            this.label19.Location = new System.Drawing.Point(952, 6);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(110, 22);
            this.label19.Text = "";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabWorkFront.Controls.Add(this.label19);
            // 
            // TVWFAnno
            // 
            this.TVWFAnno.Location = new System.Drawing.Point(6, 92);
            this.TVWFAnno.Name = "TVWFAnno";
            this.TVWFAnno.Size = new System.Drawing.Size(1160, 608);
            this.tabWorkFront.Controls.Add(this.TVWFAnno);
            // 
            // btnStDataSave
            // 
            this.btnStDataSave.Location = new System.Drawing.Point(6, 66);
            this.btnStDataSave.Name = "btnStDataSave";
            this.btnStDataSave.Size = new System.Drawing.Size(120, 26);
            this.btnStDataSave.Text = "St Data Save";
            this.tabStructure.Controls.Add(this.btnStDataSave);
            // 
            // btnStExit
            // 
            this.btnStExit.Location = new System.Drawing.Point(402, 66);
            this.btnStExit.Name = "btnStExit";
            this.btnStExit.Size = new System.Drawing.Size(120, 26);
            this.btnStExit.Text = "St Exit";
            this.tabStructure.Controls.Add(this.btnStExit);
            // 
            // label22
            // 
            this.label22.Location = new System.Drawing.Point(6, 6);
            this.label22.Name = "label22";
            this.label22.Size = new System.Drawing.Size(110, 22);
            this.label22.Text = "Title Font Size";
            this.label22.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabStructure.Controls.Add(this.label22);
            // 
            // txtTitleFontSz
            // 
            this.txtTitleFontSz.Location = new System.Drawing.Point(122, 6);
            this.txtTitleFontSz.Name = "txtTitleFontSz";
            this.txtTitleFontSz.Size = new System.Drawing.Size(120, 22);
            this.tabStructure.Controls.Add(this.txtTitleFontSz);
            // 
            // chkShowBorder
            // 
            this.chkShowBorder.Location = new System.Drawing.Point(416, 36);
            this.chkShowBorder.Name = "chkShowBorder";
            this.chkShowBorder.Size = new System.Drawing.Size(120, 22);
            this.chkShowBorder.Text = "Show Border";
            this.tabStructure.Controls.Add(this.chkShowBorder);
            // 
            // txtGenReportChartDetumBoxWidth
            // 
            this.txtGenReportChartDetumBoxWidth.Location = new System.Drawing.Point(370, 36);
            this.txtGenReportChartDetumBoxWidth.Name = "txtGenReportChartDetumBoxWidth";
            this.txtGenReportChartDetumBoxWidth.Size = new System.Drawing.Size(120, 22);
            this.tabDrawingSetup.Controls.Add(this.txtGenReportChartDetumBoxWidth);
            // 
            // txtGenReportChartTextSz
            // 
            this.txtGenReportChartTextSz.Location = new System.Drawing.Point(122, 36);
            this.txtGenReportChartTextSz.Name = "txtGenReportChartTextSz";
            this.txtGenReportChartTextSz.Size = new System.Drawing.Size(120, 22);
            this.tabDrawingSetup.Controls.Add(this.txtGenReportChartTextSz);
            // 
            // txtGenKMLineColor
            // 
            this.txtGenKMLineColor.Location = new System.Drawing.Point(618, 96);
            this.txtGenKMLineColor.Name = "txtGenKMLineColor";
            this.txtGenKMLineColor.Size = new System.Drawing.Size(120, 22);
            this.tabDrawingSetup.Controls.Add(this.txtGenKMLineColor);
            // 
            // txtGenCH100Color
            // 
            this.txtGenCH100Color.Location = new System.Drawing.Point(370, 96);
            this.txtGenCH100Color.Name = "txtGenCH100Color";
            this.txtGenCH100Color.Size = new System.Drawing.Size(120, 22);
            this.tabDrawingSetup.Controls.Add(this.txtGenCH100Color);
            // 
            // txtGenCH10Color
            // 
            this.txtGenCH10Color.Location = new System.Drawing.Point(122, 96);
            this.txtGenCH10Color.Name = "txtGenCH10Color";
            this.txtGenCH10Color.Size = new System.Drawing.Size(120, 22);
            this.tabDrawingSetup.Controls.Add(this.txtGenCH10Color);
            // 
            // txtGenMonthLineColor
            // 
            this.txtGenMonthLineColor.Location = new System.Drawing.Point(866, 66);
            this.txtGenMonthLineColor.Name = "txtGenMonthLineColor";
            this.txtGenMonthLineColor.Size = new System.Drawing.Size(120, 22);
            this.tabDrawingSetup.Controls.Add(this.txtGenMonthLineColor);
            // 
            // txtGenWeekLineColor
            // 
            this.txtGenWeekLineColor.Location = new System.Drawing.Point(618, 66);
            this.txtGenWeekLineColor.Name = "txtGenWeekLineColor";
            this.txtGenWeekLineColor.Size = new System.Drawing.Size(120, 22);
            this.tabDrawingSetup.Controls.Add(this.txtGenWeekLineColor);
            // 
            // txtGenDayLineColor
            // 
            this.txtGenDayLineColor.Location = new System.Drawing.Point(370, 66);
            this.txtGenDayLineColor.Name = "txtGenDayLineColor";
            this.txtGenDayLineColor.Size = new System.Drawing.Size(120, 22);
            this.tabDrawingSetup.Controls.Add(this.txtGenDayLineColor);
            // 
            // txtGenHolidayColor
            // 
            this.txtGenHolidayColor.Location = new System.Drawing.Point(122, 66);
            this.txtGenHolidayColor.Name = "txtGenHolidayColor";
            this.txtGenHolidayColor.Size = new System.Drawing.Size(120, 22);
            this.tabDrawingSetup.Controls.Add(this.txtGenHolidayColor);
            // 
            // txtGenTimeLineScale
            // 
            this.txtGenTimeLineScale.Location = new System.Drawing.Point(618, 6);
            this.txtGenTimeLineScale.Name = "txtGenTimeLineScale";
            this.txtGenTimeLineScale.Size = new System.Drawing.Size(120, 22);
            this.tabDrawingSetup.Controls.Add(this.txtGenTimeLineScale);
            // 
            // txtGenCHScale
            // 
            this.txtGenCHScale.Location = new System.Drawing.Point(370, 6);
            this.txtGenCHScale.Name = "txtGenCHScale";
            this.txtGenCHScale.Size = new System.Drawing.Size(120, 22);
            this.tabDrawingSetup.Controls.Add(this.txtGenCHScale);
            // 
            // label31
            // 
            this.label31.Location = new System.Drawing.Point(6, 6);
            this.label31.Name = "label31";
            this.label31.Size = new System.Drawing.Size(110, 22);
            this.label31.Text = "Tool Tip Size";
            this.label31.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDrawingSetup.Controls.Add(this.label31);
            // 
            // txtGenToolTipTxtSz
            // 
            this.txtGenToolTipTxtSz.Location = new System.Drawing.Point(122, 6);
            this.txtGenToolTipTxtSz.Name = "txtGenToolTipTxtSz";
            this.txtGenToolTipTxtSz.Size = new System.Drawing.Size(120, 22);
            this.tabDrawingSetup.Controls.Add(this.txtGenToolTipTxtSz);
            // 
            // label29
            // 
            this.label29.Location = new System.Drawing.Point(254, 6);
            this.label29.Name = "label29";
            this.label29.Size = new System.Drawing.Size(110, 22);
            this.label29.Text = "CH Scale";
            this.label29.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDrawingSetup.Controls.Add(this.label29);
            // 
            // label27
            // 
            this.label27.Location = new System.Drawing.Point(502, 6);
            this.label27.Name = "label27";
            this.label27.Size = new System.Drawing.Size(110, 22);
            this.label27.Text = "Time Line Scale";
            this.label27.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDrawingSetup.Controls.Add(this.label27);
            // 
            // label25
            // 
            this.label25.Location = new System.Drawing.Point(6, 36);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(110, 22);
            this.label25.Text = "Chart Text Size";
            this.label25.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDrawingSetup.Controls.Add(this.label25);
            // 
            // label26
            // 
            this.label26.Location = new System.Drawing.Point(254, 36);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(110, 22);
            this.label26.Text = "Datum Box Width";
            this.label26.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDrawingSetup.Controls.Add(this.label26);
            // 
            // label24
            // 
            this.label24.Location = new System.Drawing.Point(6, 66);
            this.label24.Name = "label24";
            this.label24.Size = new System.Drawing.Size(110, 22);
            this.label24.Text = "Holiday Colour";
            this.label24.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDrawingSetup.Controls.Add(this.label24);
            // 
            // btnItemDefaults
            // 
            this.btnItemDefaults.Location = new System.Drawing.Point(138, 36);
            this.btnItemDefaults.Name = "btnItemDefaults";
            this.btnItemDefaults.Size = new System.Drawing.Size(120, 26);
            this.btnItemDefaults.Text = "Item Defaults";
            this.tabItem.Controls.Add(this.btnItemDefaults);
            // 
            // btnWFDefaults
            // 
            this.btnWFDefaults.Location = new System.Drawing.Point(138, 36);
            this.btnWFDefaults.Name = "btnWFDefaults";
            this.btnWFDefaults.Size = new System.Drawing.Size(120, 26);
            this.btnWFDefaults.Text = "WFDefaults";
            this.tabWorkFront.Controls.Add(this.btnWFDefaults);
            // 
            // btnSTDefaults
            // 
            this.btnSTDefaults.Location = new System.Drawing.Point(138, 66);
            this.btnSTDefaults.Name = "btnSTDefaults";
            this.btnSTDefaults.Size = new System.Drawing.Size(120, 26);
            this.btnSTDefaults.Text = "STDefaults";
            this.tabStructure.Controls.Add(this.btnSTDefaults);
            // 
            // btnItemDelAll
            // 
            this.btnItemDelAll.Location = new System.Drawing.Point(270, 36);
            this.btnItemDelAll.Name = "btnItemDelAll";
            this.btnItemDelAll.Size = new System.Drawing.Size(120, 26);
            this.btnItemDelAll.Text = "Item Del All";
            this.tabItem.Controls.Add(this.btnItemDelAll);
            // 
            // btnSTDelAll
            // 
            this.btnSTDelAll.Location = new System.Drawing.Point(270, 66);
            this.btnSTDelAll.Name = "btnSTDelAll";
            this.btnSTDelAll.Size = new System.Drawing.Size(120, 26);
            this.btnSTDelAll.Text = "STDel All";
            this.tabStructure.Controls.Add(this.btnSTDelAll);
            // 
            // btnWFDelAll
            // 
            this.btnWFDelAll.Location = new System.Drawing.Point(270, 36);
            this.btnWFDelAll.Name = "btnWFDelAll";
            this.btnWFDelAll.Size = new System.Drawing.Size(120, 26);
            this.btnWFDelAll.Text = "WFDel All";
            this.tabWorkFront.Controls.Add(this.btnWFDelAll);
            // 
            // label48
            // 
            this.label48.Location = new System.Drawing.Point(254, 66);
            this.label48.Name = "label48";
            this.label48.Size = new System.Drawing.Size(110, 22);
            this.label48.Text = "Day Line Colour";
            this.label48.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDrawingSetup.Controls.Add(this.label48);
            // 
            // label47
            // 
            this.label47.Location = new System.Drawing.Point(6, 36);
            this.label47.Name = "label47";
            this.label47.Size = new System.Drawing.Size(110, 22);
            this.label47.Text = "Border Weight";
            this.label47.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabStructure.Controls.Add(this.label47);
            // 
            // txtDistBetItemsST
            // 
            this.txtDistBetItemsST.Location = new System.Drawing.Point(618, 6);
            this.txtDistBetItemsST.Name = "txtDistBetItemsST";
            this.txtDistBetItemsST.Size = new System.Drawing.Size(120, 22);
            this.tabStructure.Controls.Add(this.txtDistBetItemsST);
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(502, 6);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(110, 22);
            this.label1.Text = "Dist Bet Items ST";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabStructure.Controls.Add(this.label1);
            // 
            // cmbSTBorderLineWeight
            // 
            this.cmbSTBorderLineWeight.Location = new System.Drawing.Point(122, 36);
            this.cmbSTBorderLineWeight.Name = "cmbSTBorderLineWeight";
            this.cmbSTBorderLineWeight.Size = new System.Drawing.Size(160, 22);
            this.tabStructure.Controls.Add(this.cmbSTBorderLineWeight);
            // 
            // label20
            // 
            this.label20.Location = new System.Drawing.Point(254, 6);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(110, 22);
            this.label20.Text = "Dist Bet ST";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabStructure.Controls.Add(this.label20);
            // 
            // txtDistBetST
            // 
            this.txtDistBetST.Location = new System.Drawing.Point(370, 6);
            this.txtDistBetST.Name = "txtDistBetST";
            this.txtDistBetST.Size = new System.Drawing.Size(120, 22);
            this.tabStructure.Controls.Add(this.txtDistBetST);
            // 
            // lblBorderColor
            // 
            this.lblBorderColor.Location = new System.Drawing.Point(294, 36);
            this.lblBorderColor.Name = "lblBorderColor";
            this.lblBorderColor.Size = new System.Drawing.Size(110, 22);
            this.lblBorderColor.Text = "Border Colour";
            this.lblBorderColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabStructure.Controls.Add(this.lblBorderColor);
            // 
            // ChkMajor
            // 
            this.ChkMajor.Location = new System.Drawing.Point(534, 126);
            this.ChkMajor.Name = "ChkMajor";
            this.ChkMajor.Size = new System.Drawing.Size(120, 22);
            this.ChkMajor.Text = "CH 100";
            this.tabDrawingSetup.Controls.Add(this.ChkMajor);
            // 
            // ChkMinor
            // 
            this.ChkMinor.Location = new System.Drawing.Point(402, 126);
            this.ChkMinor.Name = "ChkMinor";
            this.ChkMinor.Size = new System.Drawing.Size(120, 22);
            this.ChkMinor.Text = "CH 10";
            this.tabDrawingSetup.Controls.Add(this.ChkMinor);
            // 
            // ChkKM
            // 
            this.ChkKM.Location = new System.Drawing.Point(666, 126);
            this.ChkKM.Name = "ChkKM";
            this.ChkKM.Size = new System.Drawing.Size(120, 22);
            this.ChkKM.Text = "KM";
            this.tabDrawingSetup.Controls.Add(this.ChkKM);
            // 
            // ChkMonth
            // 
            this.ChkMonth.Location = new System.Drawing.Point(270, 126);
            this.ChkMonth.Name = "ChkMonth";
            this.ChkMonth.Size = new System.Drawing.Size(120, 22);
            this.ChkMonth.Text = "Months";
            this.tabDrawingSetup.Controls.Add(this.ChkMonth);
            // 
            // ChkDay
            // 
            this.ChkDay.Location = new System.Drawing.Point(6, 126);
            this.ChkDay.Name = "ChkDay";
            this.ChkDay.Size = new System.Drawing.Size(120, 22);
            this.ChkDay.Text = "Days";
            this.tabDrawingSetup.Controls.Add(this.ChkDay);
            // 
            // ChkWeek
            // 
            this.ChkWeek.Location = new System.Drawing.Point(138, 126);
            this.ChkWeek.Name = "ChkWeek";
            this.ChkWeek.Size = new System.Drawing.Size(120, 22);
            this.ChkWeek.Text = "Weeks";
            this.tabDrawingSetup.Controls.Add(this.ChkWeek);
            // 
            // VDFC
            // 
            this.VDFC.Location = new System.Drawing.Point(6, 190);
            this.VDFC.Name = "VDFC";
            this.VDFC.Size = new System.Drawing.Size(1160, 510);
            this.tabDrawingSetup.Controls.Add(this.VDFC);
            // 
            // label33
            // 
            this.label33.Location = new System.Drawing.Point(6, 6);
            this.label33.Name = "label33";
            this.label33.Size = new System.Drawing.Size(110, 22);
            this.label33.Text = "Link Colour";
            this.label33.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMisc.Controls.Add(this.label33);
            // 
            // txtLinkColor
            // 
            this.txtLinkColor.Location = new System.Drawing.Point(122, 6);
            this.txtLinkColor.Name = "txtLinkColor";
            this.txtLinkColor.Size = new System.Drawing.Size(120, 22);
            this.tabMisc.Controls.Add(this.txtLinkColor);
            // 
            // label21
            // 
            this.label21.Location = new System.Drawing.Point(502, 6);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(110, 22);
            this.label21.Text = "Link Line Type";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMisc.Controls.Add(this.label21);
            // 
            // cmbLinkLineTypeLine
            // 
            this.cmbLinkLineTypeLine.Location = new System.Drawing.Point(618, 6);
            this.cmbLinkLineTypeLine.Name = "cmbLinkLineTypeLine";
            this.cmbLinkLineTypeLine.Size = new System.Drawing.Size(160, 22);
            this.tabMisc.Controls.Add(this.cmbLinkLineTypeLine);
            // 
            // btnLinkSave
            // 
            this.btnLinkSave.Location = new System.Drawing.Point(6, 126);
            this.btnLinkSave.Name = "btnLinkSave";
            this.btnLinkSave.Size = new System.Drawing.Size(120, 26);
            this.btnLinkSave.Text = "Link Save";
            this.tabMisc.Controls.Add(this.btnLinkSave);
            // 
            // label35
            // 
            this.label35.Location = new System.Drawing.Point(254, 6);
            this.label35.Name = "label35";
            this.label35.Size = new System.Drawing.Size(110, 22);
            this.label35.Text = "Link Radius";
            this.label35.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMisc.Controls.Add(this.label35);
            // 
            // txtLinkRadius
            // 
            this.txtLinkRadius.Location = new System.Drawing.Point(370, 6);
            this.txtLinkRadius.Name = "txtLinkRadius";
            this.txtLinkRadius.Size = new System.Drawing.Size(120, 22);
            this.tabMisc.Controls.Add(this.txtLinkRadius);
            // 
            // label37
            // 
            this.label37.Location = new System.Drawing.Point(750, 6);
            this.label37.Name = "label37";
            this.label37.Size = new System.Drawing.Size(110, 22);
            this.label37.Text = "LT Scale";
            this.label37.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDrawingSetup.Controls.Add(this.label37);
            // 
            // txtLTScale
            // 
            this.txtLTScale.Location = new System.Drawing.Point(866, 6);
            this.txtLTScale.Name = "txtLTScale";
            this.txtLTScale.Size = new System.Drawing.Size(120, 22);
            this.tabDrawingSetup.Controls.Add(this.txtLTScale);
            // 
            // label43
            // 
            this.label43.Location = new System.Drawing.Point(750, 6);
            this.label43.Name = "label43";
            this.label43.Size = new System.Drawing.Size(110, 22);
            this.label43.Text = "Dist Bet Items RS";
            this.label43.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabStructure.Controls.Add(this.label43);
            // 
            // txtDistBetItemsRS
            // 
            this.txtDistBetItemsRS.Location = new System.Drawing.Point(866, 6);
            this.txtDistBetItemsRS.Name = "txtDistBetItemsRS";
            this.txtDistBetItemsRS.Size = new System.Drawing.Size(120, 22);
            this.tabStructure.Controls.Add(this.txtDistBetItemsRS);
            // 
            // chkLinksShowLine
            // 
            this.chkLinksShowLine.Location = new System.Drawing.Point(6, 36);
            this.chkLinksShowLine.Name = "chkLinksShowLine";
            this.chkLinksShowLine.Size = new System.Drawing.Size(120, 22);
            this.chkLinksShowLine.Text = "Links Show Line";
            this.tabMisc.Controls.Add(this.chkLinksShowLine);
            // 
            // chkLinksShowCircle
            // 
            this.chkLinksShowCircle.Location = new System.Drawing.Point(138, 36);
            this.chkLinksShowCircle.Name = "chkLinksShowCircle";
            this.chkLinksShowCircle.Size = new System.Drawing.Size(120, 22);
            this.chkLinksShowCircle.Text = "Links Show Circle";
            this.tabMisc.Controls.Add(this.chkLinksShowCircle);
            // 
            // label16
            // 
            this.label16.Location = new System.Drawing.Point(790, 6);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 22);
            this.label16.Text = "Link Circle Type";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMisc.Controls.Add(this.label16);
            // 
            // cmbLinkLineTypeCircle
            // 
            this.cmbLinkLineTypeCircle.Location = new System.Drawing.Point(906, 6);
            this.cmbLinkLineTypeCircle.Name = "cmbLinkLineTypeCircle";
            this.cmbLinkLineTypeCircle.Size = new System.Drawing.Size(160, 22);
            this.tabMisc.Controls.Add(this.cmbLinkLineTypeCircle);
            // 
            // rbtCircle
            // 
            this.rbtCircle.Location = new System.Drawing.Point(6, 34);
            this.rbtCircle.Name = "rbtCircle";
            this.rbtCircle.Size = new System.Drawing.Size(110, 22);
            this.rbtCircle.Text = "Circle";
            this.tabResource.Controls.Add(this.rbtCircle);
            // 
            // rbtLine
            // 
            this.rbtLine.Location = new System.Drawing.Point(952, 6);
            this.rbtLine.Name = "rbtLine";
            this.rbtLine.Size = new System.Drawing.Size(110, 22);
            this.rbtLine.Text = "Line";
            this.tabResource.Controls.Add(this.rbtLine);
            // 
            // label53
            // 
            this.label53.Location = new System.Drawing.Point(6, 66);
            this.label53.Name = "label53";
            this.label53.Size = new System.Drawing.Size(110, 22);
            this.label53.Text = "Ext Colour";
            this.label53.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMisc.Controls.Add(this.label53);
            // 
            // txtExtColor
            // 
            this.txtExtColor.Location = new System.Drawing.Point(122, 66);
            this.txtExtColor.Name = "txtExtColor";
            this.txtExtColor.Size = new System.Drawing.Size(120, 22);
            this.tabMisc.Controls.Add(this.txtExtColor);
            // 
            // label54
            // 
            this.label54.Location = new System.Drawing.Point(254, 66);
            this.label54.Name = "label54";
            this.label54.Size = new System.Drawing.Size(110, 22);
            this.label54.Text = "Ext Link Radius";
            this.label54.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMisc.Controls.Add(this.label54);
            // 
            // txtExtLinkRadius
            // 
            this.txtExtLinkRadius.Location = new System.Drawing.Point(370, 66);
            this.txtExtLinkRadius.Name = "txtExtLinkRadius";
            this.txtExtLinkRadius.Size = new System.Drawing.Size(120, 22);
            this.tabMisc.Controls.Add(this.txtExtLinkRadius);
            // 
            // label55
            // 
            this.label55.Location = new System.Drawing.Point(502, 66);
            this.label55.Name = "label55";
            this.label55.Size = new System.Drawing.Size(110, 22);
            this.label55.Text = "Ext Link Type";
            this.label55.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabMisc.Controls.Add(this.label55);
            // 
            // cmbExtLinkTypeLine
            // 
            this.cmbExtLinkTypeLine.Location = new System.Drawing.Point(618, 66);
            this.cmbExtLinkTypeLine.Name = "cmbExtLinkTypeLine";
            this.cmbExtLinkTypeLine.Size = new System.Drawing.Size(160, 22);
            this.tabMisc.Controls.Add(this.cmbExtLinkTypeLine);
            // 
            // btnHLLExit
            // 
            this.btnHLLExit.Location = new System.Drawing.Point(6, 6);
            this.btnHLLExit.Name = "btnHLLExit";
            this.btnHLLExit.Size = new System.Drawing.Size(120, 26);
            this.btnHLLExit.Text = "HLLExit";
            this.tabBreakCH.Controls.Add(this.btnHLLExit);
            // 
            // label62
            // 
            this.label62.Location = new System.Drawing.Point(132, 6);
            this.label62.Name = "label62";
            this.label62.Size = new System.Drawing.Size(120, 22);
            this.label62.Text = "Ext Link Type Line";
            this.label62.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabBreakCH.Controls.Add(this.label62);
            // 
            // btnHLUnSelAll
            // 
            this.btnHLUnSelAll.Location = new System.Drawing.Point(258, 6);
            this.btnHLUnSelAll.Name = "btnHLUnSelAll";
            this.btnHLUnSelAll.Size = new System.Drawing.Size(120, 26);
            this.btnHLUnSelAll.Text = "HLUn Sel All";
            this.tabBreakCH.Controls.Add(this.btnHLUnSelAll);
            // 
            // btnHLSelAll
            // 
            this.btnHLSelAll.Location = new System.Drawing.Point(384, 6);
            this.btnHLSelAll.Name = "btnHLSelAll";
            this.btnHLSelAll.Size = new System.Drawing.Size(120, 26);
            this.btnHLSelAll.Text = "HLSel All";
            this.tabBreakCH.Controls.Add(this.btnHLSelAll);
            // 
            // btnHLSave
            // 
            this.btnHLSave.Location = new System.Drawing.Point(510, 6);
            this.btnHLSave.Name = "btnHLSave";
            this.btnHLSave.Size = new System.Drawing.Size(120, 26);
            this.btnHLSave.Text = "HLSave";
            this.tabBreakCH.Controls.Add(this.btnHLSave);
            // 
            // lblHLColor
            // 
            this.lblHLColor.Location = new System.Drawing.Point(636, 6);
            this.lblHLColor.Name = "lblHLColor";
            this.lblHLColor.Size = new System.Drawing.Size(120, 22);
            this.lblHLColor.Text = "HLColor";
            this.lblHLColor.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabBreakCH.Controls.Add(this.lblHLColor);
            // 
            // label56
            // 
            this.label56.Location = new System.Drawing.Point(762, 6);
            this.label56.Name = "label56";
            this.label56.Size = new System.Drawing.Size(120, 22);
            this.label56.Text = "Ext Link Type Line";
            this.label56.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabBreakCH.Controls.Add(this.label56);
            // 
            // CmbHLLineWt
            // 
            this.CmbHLLineWt.Location = new System.Drawing.Point(888, 6);
            this.CmbHLLineWt.Name = "CmbHLLineWt";
            this.CmbHLLineWt.Size = new System.Drawing.Size(150, 22);
            this.tabBreakCH.Controls.Add(this.CmbHLLineWt);
            // 
            // label57
            // 
            this.label57.Location = new System.Drawing.Point(1044, 6);
            this.label57.Name = "label57";
            this.label57.Size = new System.Drawing.Size(120, 22);
            this.label57.Text = "Cmb HLLine Type";
            this.label57.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabBreakCH.Controls.Add(this.label57);
            // 
            // CmbHLLineType
            // 
            this.CmbHLLineType.Location = new System.Drawing.Point(6, 38);
            this.CmbHLLineType.Name = "CmbHLLineType";
            this.CmbHLLineType.Size = new System.Drawing.Size(150, 22);
            this.tabBreakCH.Controls.Add(this.CmbHLLineType);
            // 
            // label59
            // 
            this.label59.Location = new System.Drawing.Point(162, 38);
            this.label59.Name = "label59";
            this.label59.Size = new System.Drawing.Size(120, 22);
            this.label59.Text = "Cmb HLLine Type";
            this.label59.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabBreakCH.Controls.Add(this.label59);
            // 
            // ChkBCHShowSS
            // 
            this.ChkBCHShowSS.Location = new System.Drawing.Point(288, 38);
            this.ChkBCHShowSS.Name = "ChkBCHShowSS";
            this.ChkBCHShowSS.Size = new System.Drawing.Size(140, 22);
            this.ChkBCHShowSS.Text = "Chk BCHShow SS";
            this.tabBreakCH.Controls.Add(this.ChkBCHShowSS);
            // 
            // TVHLLoc
            // 
            this.TVHLLoc.Location = new System.Drawing.Point(6, 70);
            this.TVHLLoc.Name = "TVHLLoc";
            this.TVHLLoc.Size = new System.Drawing.Size(1158, 440);
            this.tabBreakCH.Controls.Add(this.TVHLLoc);
            // 
            // btnDwgSetupReadExit
            // 
            this.btnDwgSetupReadExit.Location = new System.Drawing.Point(6, 6);
            this.btnDwgSetupReadExit.Name = "btnDwgSetupReadExit";
            this.btnDwgSetupReadExit.Size = new System.Drawing.Size(120, 26);
            this.btnDwgSetupReadExit.Text = "Dwg Setup Read Exit";
            this.tabDwgSetup.Controls.Add(this.btnDwgSetupReadExit);
            // 
            // btnDwgSetupWriteFile
            // 
            this.btnDwgSetupWriteFile.Location = new System.Drawing.Point(132, 6);
            this.btnDwgSetupWriteFile.Name = "btnDwgSetupWriteFile";
            this.btnDwgSetupWriteFile.Size = new System.Drawing.Size(120, 26);
            this.btnDwgSetupWriteFile.Text = "Dwg Setup Write File";
            this.tabDwgSetup.Controls.Add(this.btnDwgSetupWriteFile);
            // 
            // btnDwgSetupReadFile
            // 
            this.btnDwgSetupReadFile.Location = new System.Drawing.Point(258, 6);
            this.btnDwgSetupReadFile.Name = "btnDwgSetupReadFile";
            this.btnDwgSetupReadFile.Size = new System.Drawing.Size(120, 26);
            this.btnDwgSetupReadFile.Text = "Dwg Setup Read File";
            this.tabDwgSetup.Controls.Add(this.btnDwgSetupReadFile);
            // 
            // DGVDwgSetUpRead
            // 
            this.DGVDwgSetUpRead.Location = new System.Drawing.Point(6, 42);
            this.DGVDwgSetUpRead.Name = "DGVDwgSetUpRead";
            this.DGVDwgSetUpRead.Size = new System.Drawing.Size(1158, 440);
            this.tabDwgSetup.Controls.Add(this.DGVDwgSetUpRead);
            // 
            // btnLinePropExit
            // 
            this.btnLinePropExit.Location = new System.Drawing.Point(270, 6);
            this.btnLinePropExit.Name = "btnLinePropExit";
            this.btnLinePropExit.Size = new System.Drawing.Size(120, 26);
            this.btnLinePropExit.Text = "Line Prop Exit";
            this.tabLineProp.Controls.Add(this.btnLinePropExit);
            // 
            // btnLinePropWrite
            // 
            this.btnLinePropWrite.Location = new System.Drawing.Point(138, 6);
            this.btnLinePropWrite.Name = "btnLinePropWrite";
            this.btnLinePropWrite.Size = new System.Drawing.Size(120, 26);
            this.btnLinePropWrite.Text = "Line Prop Write";
            this.tabLineProp.Controls.Add(this.btnLinePropWrite);
            // 
            // btnLinePropRead
            // 
            this.btnLinePropRead.Location = new System.Drawing.Point(6, 6);
            this.btnLinePropRead.Name = "btnLinePropRead";
            this.btnLinePropRead.Size = new System.Drawing.Size(120, 26);
            this.btnLinePropRead.Text = "Line Prop Read";
            this.tabLineProp.Controls.Add(this.btnLinePropRead);
            // 
            // label51
            // 
            this.label51.Location = new System.Drawing.Point(502, 66);
            this.label51.Name = "label51";
            this.label51.Size = new System.Drawing.Size(110, 22);
            this.label51.Text = "Week Line Colour";
            this.label51.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDrawingSetup.Controls.Add(this.label51);
            // 
            // label58
            // 
            this.label58.Location = new System.Drawing.Point(750, 66);
            this.label58.Name = "label58";
            this.label58.Size = new System.Drawing.Size(110, 22);
            this.label58.Text = "Month Line Colour";
            this.label58.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDrawingSetup.Controls.Add(this.label58);
            // 
            // label60
            // 
            this.label60.Location = new System.Drawing.Point(6, 96);
            this.label60.Name = "label60";
            this.label60.Size = new System.Drawing.Size(110, 22);
            this.label60.Text = "CH 10 Colour";
            this.label60.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDrawingSetup.Controls.Add(this.label60);
            // 
            // label61
            // 
            this.label61.Location = new System.Drawing.Point(254, 96);
            this.label61.Name = "label61";
            this.label61.Size = new System.Drawing.Size(110, 22);
            this.label61.Text = "CH 100 Colour";
            this.label61.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDrawingSetup.Controls.Add(this.label61);
            // 
            // lblPointAddpoints
            // 
            this.lblPointAddpoints.Location = new System.Drawing.Point(6, 38);
            this.lblPointAddpoints.Name = "lblPointAddpoints";
            this.lblPointAddpoints.Size = new System.Drawing.Size(110, 22);
            this.lblPointAddpoints.Text = "";
            this.lblPointAddpoints.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabLineProp.Controls.Add(this.lblPointAddpoints);
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(402, 6);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(110, 22);
            this.label2.Text = "";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabLineProp.Controls.Add(this.label2);
            // 
            // label63
            // 
            this.label63.Location = new System.Drawing.Point(502, 96);
            this.label63.Name = "label63";
            this.label63.Size = new System.Drawing.Size(110, 22);
            this.label63.Text = "KM Line Colour";
            this.label63.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabDrawingSetup.Controls.Add(this.label63);
            // 
            // label64
            // 
            this.label64.Location = new System.Drawing.Point(524, 6);
            this.label64.Name = "label64";
            this.label64.Size = new System.Drawing.Size(110, 22);
            this.label64.Text = "";
            this.label64.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabLineProp.Controls.Add(this.label64);
            // 
            // label65
            // 
            this.label65.Location = new System.Drawing.Point(646, 6);
            this.label65.Name = "label65";
            this.label65.Size = new System.Drawing.Size(110, 22);
            this.label65.Text = "";
            this.label65.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabLineProp.Controls.Add(this.label65);
            // 
            // label70
            // 
            this.label70.Location = new System.Drawing.Point(768, 6);
            this.label70.Name = "label70";
            this.label70.Size = new System.Drawing.Size(110, 22);
            this.label70.Text = "";
            this.label70.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabLineProp.Controls.Add(this.label70);
            // 
            // label71
            // 
            this.label71.Location = new System.Drawing.Point(890, 6);
            this.label71.Name = "label71";
            this.label71.Size = new System.Drawing.Size(110, 22);
            this.label71.Text = "";
            this.label71.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabLineProp.Controls.Add(this.label71);
            // 
            // label72
            // 
            this.label72.Location = new System.Drawing.Point(1012, 6);
            this.label72.Name = "label72";
            this.label72.Size = new System.Drawing.Size(110, 22);
            this.label72.Text = "";
            this.label72.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.tabLineProp.Controls.Add(this.label72);
            // 
            // DGVLineProp
            // 
            this.DGVLineProp.Location = new System.Drawing.Point(6, 68);
            this.DGVLineProp.Name = "DGVLineProp";
            this.DGVLineProp.Size = new System.Drawing.Size(1160, 632);
            this.tabLineProp.Controls.Add(this.DGVLineProp);
            // 
            // lstParam
            // 
            this.lstParam.Location = new System.Drawing.Point(412, 40);
            this.lstParam.Name = "lstParam";
            this.lstParam.Size = new System.Drawing.Size(754, 660);
            this.tabTextSetup.Controls.Add(this.lstParam);
            // 
            // TC
            // 
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Controls.Add(this.tabDrawingSetup);
            this.TC.Controls.Add(this.tabItem);
            this.TC.Controls.Add(this.tabTextSetup);
            this.TC.Controls.Add(this.tabResource);
            this.TC.Controls.Add(this.tabPhase);
            this.TC.Controls.Add(this.tabWorkFront);
            this.TC.Controls.Add(this.tabStructure);
            this.TC.Controls.Add(this.tabMisc);
            this.TC.Controls.Add(this.tabBreakCH);
            this.TC.Controls.Add(this.tabDwgSetup);
            this.TC.Controls.Add(this.tabLineProp);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            // 
            // tabDrawingSetup
            // 
            this.tabDrawingSetup.AutoScroll = true;
            this.tabDrawingSetup.Name = "tabDrawingSetup";
            this.tabDrawingSetup.Text = "Drawing Setup";
            this.tabDrawingSetup.UseVisualStyleBackColor = true;
            // 
            // tabItem
            // 
            this.tabItem.AutoScroll = true;
            this.tabItem.Name = "tabItem";
            this.tabItem.Text = "Item";
            this.tabItem.UseVisualStyleBackColor = true;
            // 
            // tabTextSetup
            // 
            this.tabTextSetup.AutoScroll = true;
            this.tabTextSetup.Name = "tabTextSetup";
            this.tabTextSetup.Text = "Text Setup";
            this.tabTextSetup.UseVisualStyleBackColor = true;
            // 
            // tabResource
            // 
            this.tabResource.AutoScroll = true;
            this.tabResource.Name = "tabResource";
            this.tabResource.Text = "Resource";
            this.tabResource.UseVisualStyleBackColor = true;
            // 
            // tabPhase
            // 
            this.tabPhase.AutoScroll = true;
            this.tabPhase.Name = "tabPhase";
            this.tabPhase.Text = "Phase";
            this.tabPhase.UseVisualStyleBackColor = true;
            // 
            // tabWorkFront
            // 
            this.tabWorkFront.AutoScroll = true;
            this.tabWorkFront.Name = "tabWorkFront";
            this.tabWorkFront.Text = "Work Front";
            this.tabWorkFront.UseVisualStyleBackColor = true;
            // 
            // tabStructure
            // 
            this.tabStructure.AutoScroll = true;
            this.tabStructure.Name = "tabStructure";
            this.tabStructure.Text = "Structure";
            this.tabStructure.UseVisualStyleBackColor = true;
            // 
            // tabMisc
            // 
            this.tabMisc.AutoScroll = true;
            this.tabMisc.Name = "tabMisc";
            this.tabMisc.Text = "Misc";
            this.tabMisc.UseVisualStyleBackColor = true;
            // 
            // tabBreakCH
            // 
            this.tabBreakCH.AutoScroll = true;
            this.tabBreakCH.Name = "tabBreakCH";
            this.tabBreakCH.Text = "Break CH";
            this.tabBreakCH.UseVisualStyleBackColor = true;
            // 
            // tabDwgSetup
            // 
            this.tabDwgSetup.AutoScroll = true;
            this.tabDwgSetup.Name = "tabDwgSetup";
            this.tabDwgSetup.Text = "Dwg Setup";
            this.tabDwgSetup.UseVisualStyleBackColor = true;
            // 
            // tabLineProp
            // 
            this.tabLineProp.AutoScroll = true;
            this.tabLineProp.Name = "tabLineProp";
            this.tabLineProp.Text = "Line Prop";
            this.tabLineProp.UseVisualStyleBackColor = true;
            // 
            // events
            // 
            this.TVWFAnno.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFAnno_AfterSelect);
            this.btnStDataSave.Click += new System.EventHandler(this.btnStDataSave_Click);
            this.txtLinkColor.Click += new System.EventHandler(this.txtGenTaskLinkColor_Click);
            this.txtGenHolidayColor.Click += new System.EventHandler(this.txtGenHolidayColor_Click);
            this.txtGenDayLineColor.Click += new System.EventHandler(this.txtGenDayLineColor_Click);
            this.txtGenWeekLineColor.Click += new System.EventHandler(this.txtGenWeekLineColor_Click);
            this.txtGenMonthLineColor.Click += new System.EventHandler(this.txtGenMonthLineColor_Click);
            this.txtGenCH10Color.Click += new System.EventHandler(this.txtGenCH10Color_Click);
            this.txtGenCH100Color.Click += new System.EventHandler(this.txtGenCH100Color_Click);
            this.txtGenKMLineColor.Click += new System.EventHandler(this.txtGenKMLineColor_Click);
            this.btnItemDefaults.Click += new System.EventHandler(this.btnItemDefaults_Click);
            this.btnResDefaults.Click += new System.EventHandler(this.btnResDefaults_Click);
            this.btnPhaseDefaults.Click += new System.EventHandler(this.btnPhaseDefaults_Click);
            this.btnWFDefaults.Click += new System.EventHandler(this.btnWFDefaults_Click);
            this.btnSTDefaults.Click += new System.EventHandler(this.btnSTDefaults_Click);
            this.btnItemDelAll.Click += new System.EventHandler(this.btnItemDelAll_Click);
            this.btnSTDelAll.Click += new System.EventHandler(this.btnSTDelAll_Click);
            this.btnResDelAll.Click += new System.EventHandler(this.btnResDelAll_Click);
            this.btnPhaseDelAll.Click += new System.EventHandler(this.btnPhaseDelAll_Click);
            this.btnWFDelAll.Click += new System.EventHandler(this.btnWFDelAll_Click);
            this.lblBorderColor.Click += new System.EventHandler(this.lblBorderColor_Click);
            this.btnLinkSave.Click += new System.EventHandler(this.btnLinkSave_Click);
            this.ChkDay.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ChkDay_MouseClick);
            this.ChkWeek.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ChkWeek_MouseClick);
            this.ChkMonth.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ChkMonth_MouseClick);
            this.ChkMinor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ChkMinor_MouseClick);
            this.ChkMajor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ChkMajor_MouseClick);
            this.ChkKM.MouseClick += new System.Windows.Forms.MouseEventHandler(this.ChkKM_MouseClick);
            this.txtExtColor.Click += new System.EventHandler(this.txtExtColor_Click);
            this.btnHLLExit.Click += new System.EventHandler(this.btnHLLExit_Click);
            this.TVHLLoc.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVHLLoc_AfterSelect);
            this.btnHLSelAll.Click += new System.EventHandler(this.btnHLSelAll_Click);
            this.btnHLUnSelAll.Click += new System.EventHandler(this.btnHLUnSelAll_Click);
            this.btnHLSave.Click += new System.EventHandler(this.btnHLSave_Click);
            this.lblHLColor.Click += new System.EventHandler(this.lblHLColor_Click);
            this.ChkBCHShowSS.CheckedChanged += new System.EventHandler(this.ChkBCHShowSS_CheckedChanged);
            this.btnDwgSetupReadExit.Click += new System.EventHandler(this.btnDwgSetupReadExit_Click);
            this.btnDwgSetupWriteFile.Click += new System.EventHandler(this.btnDwgSetupWriteFile_Click);
            this.btnLinePropWrite.Click += new System.EventHandler(this.btnLinePropWrite_Click);
            this.btnDwgSetupReadFile.Click += new System.EventHandler(this.btnDwgSetupReadFile_Click);
            this.btnLinePropRead.Click += new System.EventHandler(this.btnLinePropRead_Click);
            this.btnLinePropExit.Click += new System.EventHandler(this.btnLinePropExit_Click);
            this.btnDwgSetupExit.Click += new System.EventHandler(this.btnDwgSetupExit_Click);
            this.lblAnnoColor.Click += new System.EventHandler(this.lblAnnoColor_Click);
            this.btnTaskSave.Click += new System.EventHandler(this.btnTaskSave_Click);
            this.TVItems.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVItems.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVResAnnotation.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVResAnnotation.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVPhaseAnno.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVPhaseAnno.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFAnno.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFAnno.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVHLLoc.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVHLLoc.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.btnTaskExit.Click += new System.EventHandler(this.btnTaskExit_Click);
            this.TVItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVAnnotation_AfterSelect);
            this.btnValueExit.Click += new System.EventHandler(this.btnValueExit_Click);
            this.lstParam.MouseUp += new System.Windows.Forms.MouseEventHandler(this.lstParam_MouseUp);
            this.btnValueUp.Click += new System.EventHandler(this.btnValueUp_Click);
            this.btnValueDown.Click += new System.EventHandler(this.btnValueDown_Click);
            this.lstPhases.Click += new System.EventHandler(this.lstPhases_Click);
            this.btnDwgLoadDefault.Click += new System.EventHandler(this.btnDwgLoadDefault_Click);
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            this.btnDwgSetupSave.Click += new System.EventHandler(this.btnDwgSetupSave_Click);
            this.btnResSave.Click += new System.EventHandler(this.btnResSave_Click);
            this.lblResAnno.Click += new System.EventHandler(this.lblResAnno_Click);
            this.lblPhaseAno.Click += new System.EventHandler(this.lblPhaseAno_Click);
            this.btnPhaseSave.Click += new System.EventHandler(this.btnPhaseSave_Click);
            this.btnWFSave.Click += new System.EventHandler(this.btnWFSave_Click);
            this.lblWFAnno.Click += new System.EventHandler(this.lblWFAnno_Click);
            this.TVResAnnotation.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVResAnnotation_AfterSelect);
            this.TVPhaseAnno.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVPhaseAnno_AfterSelect);
            // 
            // frmPTMDwgSetup
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1184, 761);
            this.Controls.Add(this.TC);
            this.Name = "frmPTMDwgSetup";
            this.Text = "Dwg Setup";
            this.Load += new System.EventHandler(this.frmDwgSetup_Load);
            this.TC.ResumeLayout(false);
            this.tabDrawingSetup.ResumeLayout(false);
            this.tabItem.ResumeLayout(false);
            this.tabTextSetup.ResumeLayout(false);
            this.tabResource.ResumeLayout(false);
            this.tabPhase.ResumeLayout(false);
            this.tabWorkFront.ResumeLayout(false);
            this.tabStructure.ResumeLayout(false);
            this.tabMisc.ResumeLayout(false);
            this.tabBreakCH.ResumeLayout(false);
            this.tabDwgSetup.ResumeLayout(false);
            this.tabLineProp.ResumeLayout(false);
            this.ResumeLayout(false);
        }
    }
}
