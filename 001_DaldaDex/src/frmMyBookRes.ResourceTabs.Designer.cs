using DevExpress.Spreadsheet;
using System;
using System.Drawing;
using System.Resources;
using System.Windows.Forms;

namespace DaldaDex
{
    public partial class frmMyBookRes : Form
    {

        #region Designer Property 

        #region Design Form 
        /// <summary>
        /// Suspends layout on every container first, then hands off to InitializeComponentPart2,
        /// Part3 and Part4.
        /// </summary>
        private void InitializeComponent()
        {
            this.TC = new System.Windows.Forms.TabControl();
            this.tabVerticals = new System.Windows.Forms.TabPage();
            this.splitContainer13 = new System.Windows.Forms.SplitContainer();
            this.label19 = new System.Windows.Forms.Label();
            this.btnLoadMBDefault = new System.Windows.Forms.Button();
            this.CmbVerDrive = new System.Windows.Forms.ComboBox();
            this.splitContainer22 = new System.Windows.Forms.SplitContainer();
            this.TVVer = new System.Windows.Forms.TreeView();
            this.label17 = new System.Windows.Forms.Label();
            this.tabResource = new System.Windows.Forms.TabPage();
            this.SCRes1 = new System.Windows.Forms.SplitContainer();
            this.btnResDelSingle = new System.Windows.Forms.Button();
            this.btnResSaveRate = new System.Windows.Forms.Button();
            this.btnResDelGrp = new System.Windows.Forms.Button();
            this.btnResWriteFile = new System.Windows.Forms.Button();
            this.btnResDelSubGrp = new System.Windows.Forms.Button();
            this.btnResReadFile = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.TvResGrp = new System.Windows.Forms.TreeView();
            this.label18 = new System.Windows.Forms.Label();
            this.SpScRes = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.treeView1 = new System.Windows.Forms.TreeView();
            this.tabComposition = new System.Windows.Forms.TabPage();
            this.splitContainer9 = new System.Windows.Forms.SplitContainer();
            this.splitContainer28 = new System.Windows.Forms.SplitContainer();
            this.TVCompPRes = new System.Windows.Forms.TreeView();
            this.label1 = new System.Windows.Forms.Label();
            this.splitContainer30 = new System.Windows.Forms.SplitContainer();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.label36 = new System.Windows.Forms.Label();
            this.cmbCompSearch = new System.Windows.Forms.ComboBox();
            this.TVCompCRes = new System.Windows.Forms.TreeView();
            this.label38 = new System.Windows.Forms.Label();
            this.splitContainer7 = new System.Windows.Forms.SplitContainer();
            this.label6 = new System.Windows.Forms.Label();
            this.btnCompDelPComp = new System.Windows.Forms.Button();
            this.btnCompNewPComp = new System.Windows.Forms.Button();
            this.btnCompCopyNewPComp = new System.Windows.Forms.Button();
            this.txtCompRemark = new System.Windows.Forms.TextBox();
            this.label27 = new System.Windows.Forms.Label();
            this.btnCompUpDateCComp = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.btnCompUpdateResRate = new System.Windows.Forms.Button();
            this.txtCompResRate = new System.Windows.Forms.TextBox();
            this.btnCompCopy = new System.Windows.Forms.Button();
            this.txtCompQty = new System.Windows.Forms.TextBox();
            this.btnCompAdd = new System.Windows.Forms.Button();
            this.btnCompMoveDown = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.btnCompReadFileVer = new System.Windows.Forms.Button();
            this.rbtCompByLen = new System.Windows.Forms.RadioButton();
            this.btnCompDelAll = new System.Windows.Forms.Button();
            this.lblCompD = new System.Windows.Forms.Label();
            this.rbtCompByPercent = new System.Windows.Forms.RadioButton();
            this.btnCompSingleReorder = new System.Windows.Forms.Button();
            this.btnCompWriteFileVer = new System.Windows.Forms.Button();
            this.txtCompCoeff = new System.Windows.Forms.TextBox();
            this.btnCompUpDate = new System.Windows.Forms.Button();
            this.txtCompWastage = new System.Windows.Forms.TextBox();
            this.btnCompMoveUp = new System.Windows.Forms.Button();
            this.rbtCompByQuantity = new System.Windows.Forms.RadioButton();
            this.txtCompD = new System.Windows.Forms.TextBox();
            this.btnCompClearGarbage = new System.Windows.Forms.Button();
            this.btnCompDelete = new System.Windows.Forms.Button();
            this.label22 = new System.Windows.Forms.Label();
            this.txtCompW = new System.Windows.Forms.TextBox();
            this.lblCompQOrL = new System.Windows.Forms.Label();
            this.lblCompW = new System.Windows.Forms.Label();
            this.SpScComp = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabCompAna = new System.Windows.Forms.TabPage();
            this.splitContainer3 = new System.Windows.Forms.SplitContainer();
            this.TVCompAnaRes = new System.Windows.Forms.TreeView();
            this.label37 = new System.Windows.Forms.Label();
            this.TLCompAna = new DevExpress.XtraTreeList.TreeList();
            this.tabCompRates = new System.Windows.Forms.TabPage();
            this.splitContainer33 = new System.Windows.Forms.SplitContainer();
            this.TVCompRatesResGrp = new System.Windows.Forms.TreeView();
            this.label41 = new System.Windows.Forms.Label();
            this.SpScCompRates = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabCompFactors = new System.Windows.Forms.TabPage();
            this.SCCompFactor2 = new System.Windows.Forms.SplitContainer();
            this.btnResFactorWriteFileAll = new System.Windows.Forms.Button();
            this.btnResFactorReadFileAll = new System.Windows.Forms.Button();
            this.btnResFactorWriteFile = new System.Windows.Forms.Button();
            this.btnResFactorSave = new System.Windows.Forms.Button();
            this.btnResFactorReadFile = new System.Windows.Forms.Button();
            this.SCCompFactor1 = new System.Windows.Forms.SplitContainer();
            this.TVResFactorsRes = new System.Windows.Forms.TreeView();
            this.label25 = new System.Windows.Forms.Label();
            this.SpScResCompFactors = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabResCapacity = new System.Windows.Forms.TabPage();
            this.SCResCapacity = new System.Windows.Forms.SplitContainer();
            this.btnResCapacityWriteFile = new System.Windows.Forms.Button();
            this.btnResCapacitySave = new System.Windows.Forms.Button();
            this.btnResCapacityReadFile = new System.Windows.Forms.Button();
            this.splitContainer18 = new System.Windows.Forms.SplitContainer();
            this.TVResCapacity = new System.Windows.Forms.TreeView();
            this.label35 = new System.Windows.Forms.Label();
            this.SpScResCapacity = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabNew = new System.Windows.Forms.TabPage();
            this.splitContainer12 = new System.Windows.Forms.SplitContainer();
            this.btnNewResWriteFileAll = new System.Windows.Forms.Button();
            this.btnNewAddResBrand = new System.Windows.Forms.Button();
            this.btnNewResAddGrp = new System.Windows.Forms.Button();
            this.btnNewResAddRes = new System.Windows.Forms.Button();
            this.btnNewResUpdate = new System.Windows.Forms.Button();
            this.btnNewResMoveDown = new System.Windows.Forms.Button();
            this.btnNewResMoveUp = new System.Windows.Forms.Button();
            this.btnNewResDelete = new System.Windows.Forms.Button();
            this.btnNewResExit = new System.Windows.Forms.Button();
            this.SCAddNew1 = new System.Windows.Forms.SplitContainer();
            this.TVNewRes = new System.Windows.Forms.TreeView();
            this.label13 = new System.Windows.Forms.Label();
            this.SCAddNew2 = new System.Windows.Forms.SplitContainer();
            this.TVNewUnits = new System.Windows.Forms.TreeView();
            this.label10 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.txtNewResCode = new System.Windows.Forms.TextBox();
            this.txtAddNewResAdvNotice = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.GrBox = new System.Windows.Forms.GroupBox();
            this.chkMTAcrossItems = new System.Windows.Forms.CheckBox();
            this.txtNewResClubDist = new System.Windows.Forms.TextBox();
            this.lblClubDist = new System.Windows.Forms.Label();
            this.txtNewResCapacity = new System.Windows.Forms.TextBox();
            this.lblCapacity = new System.Windows.Forms.Label();
            this.chkNewResTimeDependent = new System.Windows.Forms.CheckBox();
            this.label9 = new System.Windows.Forms.Label();
            this.txtNewResRate = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.txtNewResName = new System.Windows.Forms.TextBox();
            this.label12 = new System.Windows.Forms.Label();
            this.txtNewResDesc = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.tabUnit = new System.Windows.Forms.TabPage();
            this.splitContainer11 = new System.Windows.Forms.SplitContainer();
            this.btnUnitAddGr = new System.Windows.Forms.Button();
            this.btnUnitsWriteFile = new System.Windows.Forms.Button();
            this.btnUnitAdd = new System.Windows.Forms.Button();
            this.btnUnitDelete = new System.Windows.Forms.Button();
            this.btnUnitExit = new System.Windows.Forms.Button();
            this.btnUnitReadFile = new System.Windows.Forms.Button();
            this.btnUnitUpdate = new System.Windows.Forms.Button();
            this.SCUnits = new System.Windows.Forms.SplitContainer();
            this.TVUnit = new System.Windows.Forms.TreeView();
            this.label34 = new System.Windows.Forms.Label();
            this.txtUnitName = new System.Windows.Forms.TextBox();
            this.label26 = new System.Windows.Forms.Label();
            this.txtUnitDesc = new System.Windows.Forms.TextBox();
            this.label24 = new System.Windows.Forms.Label();
            this.tabAltUnits = new System.Windows.Forms.TabPage();
            this.SCAltUnit = new System.Windows.Forms.SplitContainer();
            this.btnAUExit = new System.Windows.Forms.Button();
            this.label16 = new System.Windows.Forms.Label();
            this.txtAUMF = new System.Windows.Forms.TextBox();
            this.btnAUUpDate = new System.Windows.Forms.Button();
            this.btnAUAdd = new System.Windows.Forms.Button();
            this.btnAUDelete = new System.Windows.Forms.Button();
            this.splitContainer42 = new System.Windows.Forms.SplitContainer();
            this.TVResAU = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.TVAltUnit = new System.Windows.Forms.TreeView();
            this.label7 = new System.Windows.Forms.Label();
            this.tabSS = new System.Windows.Forms.TabPage();
            this.SCSS1 = new System.Windows.Forms.SplitContainer();
            this.txtSSName = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.btnSSDeleteSS = new System.Windows.Forms.Button();
            this.btnSSAddSS = new System.Windows.Forms.Button();
            this.btnSSExit = new System.Windows.Forms.Button();
            this.SCSS3 = new System.Windows.Forms.SplitContainer();
            this.TVSSResources = new System.Windows.Forms.TreeView();
            this.label14 = new System.Windows.Forms.Label();
            this.SCSS4 = new System.Windows.Forms.SplitContainer();
            this.btnSSAdd = new System.Windows.Forms.Button();
            this.btnSSDel = new System.Windows.Forms.Button();
            this.btnSSMoveUp = new System.Windows.Forms.Button();
            this.btnSSAddAll = new System.Windows.Forms.Button();
            this.btnSSMoveDown = new System.Windows.Forms.Button();
            this.TVSSSS = new System.Windows.Forms.TreeView();
            this.label15 = new System.Windows.Forms.Label();
            this.tabBUMB = new System.Windows.Forms.TabPage();
            this.SCBU = new System.Windows.Forms.SplitContainer();
            this.btnRestoreMBData = new System.Windows.Forms.Button();
            this.btnBUMB = new System.Windows.Forms.Button();
            this.splitContainer40 = new System.Windows.Forms.SplitContainer();
            this.TVTablesMB = new System.Windows.Forms.TreeView();
            this.TVPrjSettingsFileMB = new System.Windows.Forms.TreeView();
            this.tabDataViewer = new System.Windows.Forms.TabPage();
            this.splitContainer35 = new System.Windows.Forms.SplitContainer();
            this.btnDelDataDelete = new System.Windows.Forms.Button();
            this.rbtnDelView = new System.Windows.Forms.RadioButton();
            this.rbtnView = new System.Windows.Forms.RadioButton();
            this.btnDataViewerView = new System.Windows.Forms.Button();
            this.splitContainer36 = new System.Windows.Forms.SplitContainer();
            this.TVDataViewer = new System.Windows.Forms.TreeView();
            this.SPSCDataViewer = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabMerge = new System.Windows.Forms.TabPage();
            this.splitContainer6 = new System.Windows.Forms.SplitContainer();
            this.btnMergeClearList = new System.Windows.Forms.Button();
            this.btnMerge = new System.Windows.Forms.Button();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.TVMergeRes = new System.Windows.Forms.TreeView();
            this.label39 = new System.Windows.Forms.Label();
            this.splitContainer5 = new System.Windows.Forms.SplitContainer();
            this.TVMergeDupRes = new System.Windows.Forms.TreeView();
            this.label40 = new System.Windows.Forms.Label();
            this.TVMerged = new System.Windows.Forms.TreeView();
            this.tabComp1 = new System.Windows.Forms.TabPage();
            this.splitContainer10 = new System.Windows.Forms.SplitContainer();
            this.btnCompModifyDirectAll = new System.Windows.Forms.Button();
            this.btnCompModifySave = new System.Windows.Forms.Button();
            this.splitContainer8 = new System.Windows.Forms.SplitContainer();
            this.TVCompModify = new System.Windows.Forms.TreeView();
            this.label23 = new System.Windows.Forms.Label();
            this.SpShCompModify = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.TC.SuspendLayout();
            this.tabVerticals.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer13)).BeginInit();
            this.splitContainer13.Panel1.SuspendLayout();
            this.splitContainer13.Panel2.SuspendLayout();
            this.splitContainer13.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer22)).BeginInit();
            this.splitContainer22.Panel1.SuspendLayout();
            this.splitContainer22.SuspendLayout();
            this.tabResource.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCRes1)).BeginInit();
            this.SCRes1.Panel1.SuspendLayout();
            this.SCRes1.Panel2.SuspendLayout();
            this.SCRes1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabComposition.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer9)).BeginInit();
            this.splitContainer9.Panel1.SuspendLayout();
            this.splitContainer9.Panel2.SuspendLayout();
            this.splitContainer9.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer28)).BeginInit();
            this.splitContainer28.Panel1.SuspendLayout();
            this.splitContainer28.Panel2.SuspendLayout();
            this.splitContainer28.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer30)).BeginInit();
            this.splitContainer30.Panel1.SuspendLayout();
            this.splitContainer30.Panel2.SuspendLayout();
            this.splitContainer30.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer7)).BeginInit();
            this.splitContainer7.Panel1.SuspendLayout();
            this.splitContainer7.Panel2.SuspendLayout();
            this.splitContainer7.SuspendLayout();
            this.tabCompAna.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer3)).BeginInit();
            this.splitContainer3.Panel1.SuspendLayout();
            this.splitContainer3.Panel2.SuspendLayout();
            this.splitContainer3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.TLCompAna)).BeginInit();
            this.tabCompRates.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer33)).BeginInit();
            this.splitContainer33.Panel1.SuspendLayout();
            this.splitContainer33.Panel2.SuspendLayout();
            this.splitContainer33.SuspendLayout();
            this.tabCompFactors.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCCompFactor2)).BeginInit();
            this.SCCompFactor2.Panel1.SuspendLayout();
            this.SCCompFactor2.Panel2.SuspendLayout();
            this.SCCompFactor2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCCompFactor1)).BeginInit();
            this.SCCompFactor1.Panel1.SuspendLayout();
            this.SCCompFactor1.Panel2.SuspendLayout();
            this.SCCompFactor1.SuspendLayout();
            this.tabResCapacity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCResCapacity)).BeginInit();
            this.SCResCapacity.Panel1.SuspendLayout();
            this.SCResCapacity.Panel2.SuspendLayout();
            this.SCResCapacity.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer18)).BeginInit();
            this.splitContainer18.Panel1.SuspendLayout();
            this.splitContainer18.Panel2.SuspendLayout();
            this.splitContainer18.SuspendLayout();
            this.tabNew.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer12)).BeginInit();
            this.splitContainer12.Panel1.SuspendLayout();
            this.splitContainer12.Panel2.SuspendLayout();
            this.splitContainer12.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCAddNew1)).BeginInit();
            this.SCAddNew1.Panel1.SuspendLayout();
            this.SCAddNew1.Panel2.SuspendLayout();
            this.SCAddNew1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCAddNew2)).BeginInit();
            this.SCAddNew2.Panel1.SuspendLayout();
            this.SCAddNew2.Panel2.SuspendLayout();
            this.SCAddNew2.SuspendLayout();
            this.GrBox.SuspendLayout();
            this.tabUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer11)).BeginInit();
            this.splitContainer11.Panel1.SuspendLayout();
            this.splitContainer11.Panel2.SuspendLayout();
            this.splitContainer11.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCUnits)).BeginInit();
            this.SCUnits.Panel1.SuspendLayout();
            this.SCUnits.Panel2.SuspendLayout();
            this.SCUnits.SuspendLayout();
            this.tabAltUnits.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCAltUnit)).BeginInit();
            this.SCAltUnit.Panel1.SuspendLayout();
            this.SCAltUnit.Panel2.SuspendLayout();
            this.SCAltUnit.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer42)).BeginInit();
            this.splitContainer42.Panel1.SuspendLayout();
            this.splitContainer42.Panel2.SuspendLayout();
            this.splitContainer42.SuspendLayout();
            this.tabSS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCSS1)).BeginInit();
            this.SCSS1.Panel1.SuspendLayout();
            this.SCSS1.Panel2.SuspendLayout();
            this.SCSS1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCSS3)).BeginInit();
            this.SCSS3.Panel1.SuspendLayout();
            this.SCSS3.Panel2.SuspendLayout();
            this.SCSS3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCSS4)).BeginInit();
            this.SCSS4.Panel1.SuspendLayout();
            this.SCSS4.Panel2.SuspendLayout();
            this.SCSS4.SuspendLayout();
            this.tabBUMB.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCBU)).BeginInit();
            this.SCBU.Panel1.SuspendLayout();
            this.SCBU.Panel2.SuspendLayout();
            this.SCBU.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer40)).BeginInit();
            this.splitContainer40.Panel1.SuspendLayout();
            this.splitContainer40.Panel2.SuspendLayout();
            this.splitContainer40.SuspendLayout();
            this.tabDataViewer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer35)).BeginInit();
            this.splitContainer35.Panel1.SuspendLayout();
            this.splitContainer35.Panel2.SuspendLayout();
            this.splitContainer35.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer36)).BeginInit();
            this.splitContainer36.Panel1.SuspendLayout();
            this.splitContainer36.Panel2.SuspendLayout();
            this.splitContainer36.SuspendLayout();
            this.tabMerge.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer6)).BeginInit();
            this.splitContainer6.Panel1.SuspendLayout();
            this.splitContainer6.Panel2.SuspendLayout();
            this.splitContainer6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer5)).BeginInit();
            this.splitContainer5.Panel1.SuspendLayout();
            this.splitContainer5.Panel2.SuspendLayout();
            this.splitContainer5.SuspendLayout();
            this.tabComp1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer10)).BeginInit();
            this.splitContainer10.Panel1.SuspendLayout();
            this.splitContainer10.Panel2.SuspendLayout();
            this.splitContainer10.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer8)).BeginInit();
            this.splitContainer8.Panel1.SuspendLayout();
            this.splitContainer8.Panel2.SuspendLayout();
            this.splitContainer8.SuspendLayout();
            this.SuspendLayout();
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabVerticals);
            this.TC.Controls.Add(this.tabResource);
            this.TC.Controls.Add(this.tabComposition);
            this.TC.Controls.Add(this.tabCompAna);
            this.TC.Controls.Add(this.tabCompRates);
            this.TC.Controls.Add(this.tabCompFactors);
            this.TC.Controls.Add(this.tabResCapacity);
            this.TC.Controls.Add(this.tabNew);
            this.TC.Controls.Add(this.tabUnit);
            this.TC.Controls.Add(this.tabAltUnits);
            this.TC.Controls.Add(this.tabSS);
            this.TC.Controls.Add(this.tabBUMB);
            this.TC.Controls.Add(this.tabDataViewer);
            this.TC.Controls.Add(this.tabMerge);
            this.TC.Controls.Add(this.tabComp1);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Location = new System.Drawing.Point(0, 0);
            this.TC.Multiline = true;
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1270, 661);
            this.TC.TabIndex = 10;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabVerticals
            // 
            this.tabVerticals.BorderStyle = BorderStyle.FixedSingle;
            this.tabVerticals.Controls.Add(this.splitContainer13);
            this.tabVerticals.Location = new System.Drawing.Point(4, 22);
            this.tabVerticals.Name = "tabVerticals";
            this.tabVerticals.Padding = new System.Windows.Forms.Padding(5);
            this.tabVerticals.Size = new System.Drawing.Size(1262, 635);
            this.tabVerticals.TabIndex = 21;
            this.tabVerticals.Text = "Verticals";
            this.tabVerticals.UseVisualStyleBackColor = true;
            // 
            // splitContainer13
            // 
            this.splitContainer13.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer13.Dock = DockStyle.Fill;
            this.splitContainer13.FixedPanel = FixedPanel.Panel1;
            this.splitContainer13.IsSplitterFixed = true;
            this.splitContainer13.Location = new System.Drawing.Point(5, 5);
            this.splitContainer13.Name = "splitContainer13";
            this.splitContainer13.Orientation = Orientation.Horizontal;
            // 
            // splitContainer13.Panel1
            // 
            this.splitContainer13.Panel1.Controls.Add(this.label19);
            this.splitContainer13.Panel1.Controls.Add(this.btnLoadMBDefault);
            this.splitContainer13.Panel1.Controls.Add(this.CmbVerDrive);
            // 
            // splitContainer13.Panel2
            // 
            this.splitContainer13.Panel2.Controls.Add(this.splitContainer22);
            this.splitContainer13.Size = new System.Drawing.Size(1250, 623);
            this.splitContainer13.SplitterDistance = 60;
            this.splitContainer13.TabIndex = 1;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.BackColor = System.Drawing.Color.Transparent;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label19.Location = new System.Drawing.Point(11, 19);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(67, 13);
            this.label19.TabIndex = 97;
            this.label19.Text = "Local Drive :";
            this.label19.TextAlign = ContentAlignment.MiddleLeft;
            // 
            // btnLoadMBDefault
            // 
            this.btnLoadMBDefault.Location = new System.Drawing.Point(1057, 16);
            this.btnLoadMBDefault.Name = "btnLoadMBDefault";
            this.btnLoadMBDefault.Size = new System.Drawing.Size(179, 27);
            this.btnLoadMBDefault.TabIndex = 98;
            this.btnLoadMBDefault.Text = "Load Demo Data";
            this.btnLoadMBDefault.UseVisualStyleBackColor = true;
            this.btnLoadMBDefault.Click += new System.EventHandler(this.btnLoadMBDefault_Click);
            // 
            // CmbVerDrive
            // 
            this.CmbVerDrive.DropDownStyle = ComboBoxStyle.DropDownList;
            this.CmbVerDrive.FormattingEnabled = true;
            this.CmbVerDrive.Location = new System.Drawing.Point(81, 16);
            this.CmbVerDrive.Name = "CmbVerDrive";
            this.CmbVerDrive.Size = new System.Drawing.Size(179, 21);
            this.CmbVerDrive.TabIndex = 96;
            this.CmbVerDrive.SelectedIndexChanged += new System.EventHandler(this.CmbVerDrive_SelectedIndexChanged);
            // 
            // splitContainer22
            // 
            this.splitContainer22.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer22.Dock = DockStyle.Fill;
            this.splitContainer22.FixedPanel = FixedPanel.Panel1;
            this.splitContainer22.IsSplitterFixed = true;
            this.splitContainer22.Location = new System.Drawing.Point(0, 0);
            this.splitContainer22.Name = "splitContainer22";
            // 
            // splitContainer22.Panel1
            // 
            this.splitContainer22.Panel1.Controls.Add(this.TVVer);
            this.splitContainer22.Panel1.Controls.Add(this.label17);
            this.splitContainer22.Size = new System.Drawing.Size(1250, 559);
            this.splitContainer22.SplitterDistance = 400;
            this.splitContainer22.TabIndex = 0;
            // 
            // TVVer
            // 
            this.TVVer.Dock = DockStyle.Fill;
            this.TVVer.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVVer.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TVVer.FullRowSelect = true;
            this.TVVer.HideSelection = false;
            this.TVVer.Location = new System.Drawing.Point(0, 28);
            this.TVVer.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TVVer.Name = "TVVer";
            this.TVVer.Size = new System.Drawing.Size(398, 529);
            this.TVVer.TabIndex = 43;
            this.TVVer.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVVer.AfterSelect += new TreeViewEventHandler(this.TVVer_AfterSelect);
            // 
            // label17
            // 
            this.label17.BackColor = System.Drawing.Color.Transparent;
            this.label17.BorderStyle = BorderStyle.FixedSingle;
            this.label17.Dock = DockStyle.Top;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label17.Location = new System.Drawing.Point(0, 0);
            this.label17.Name = "label17";
            this.label17.Padding = new System.Windows.Forms.Padding(5);
            this.label17.Size = new System.Drawing.Size(398, 28);
            this.label17.TabIndex = 98;
            this.label17.Text = "Verticals";
            // 
            // tabResource
            // 
            this.tabResource.BorderStyle = BorderStyle.FixedSingle;
            this.tabResource.Controls.Add(this.SCRes1);
            this.tabResource.Location = new System.Drawing.Point(4, 22);
            this.tabResource.Name = "tabResource";
            this.tabResource.Padding = new System.Windows.Forms.Padding(5);
            this.tabResource.Size = new System.Drawing.Size(1262, 635);
            this.tabResource.TabIndex = 1;
            this.tabResource.Text = "Resources";
            this.tabResource.UseVisualStyleBackColor = true;
            // 
            // SCRes1
            // 
            this.SCRes1.BorderStyle = BorderStyle.FixedSingle;
            this.SCRes1.Dock = DockStyle.Fill;
            this.SCRes1.FixedPanel = FixedPanel.Panel1;
            this.SCRes1.IsSplitterFixed = true;
            this.SCRes1.Location = new System.Drawing.Point(5, 5);
            this.SCRes1.Name = "SCRes1";
            this.SCRes1.Orientation = Orientation.Horizontal;
            // 
            // SCRes1.Panel1
            // 
            this.SCRes1.Panel1.Controls.Add(this.btnResDelSingle);
            this.SCRes1.Panel1.Controls.Add(this.btnResSaveRate);
            this.SCRes1.Panel1.Controls.Add(this.btnResDelGrp);
            this.SCRes1.Panel1.Controls.Add(this.btnResWriteFile);
            this.SCRes1.Panel1.Controls.Add(this.btnResDelSubGrp);
            this.SCRes1.Panel1.Controls.Add(this.btnResReadFile);
            // 
            // SCRes1.Panel2
            // 
            this.SCRes1.Panel2.Controls.Add(this.splitContainer2);
            this.SCRes1.Panel2.Controls.Add(this.treeView1);
            this.SCRes1.Size = new System.Drawing.Size(1250, 623);
            this.SCRes1.SplitterDistance = 60;
            this.SCRes1.TabIndex = 104;
            // 
            // btnResDelSingle
            // 
            this.btnResDelSingle.Location = new System.Drawing.Point(788, 16);
            this.btnResDelSingle.Name = "btnResDelSingle";
            this.btnResDelSingle.Size = new System.Drawing.Size(150, 27);
            this.btnResDelSingle.TabIndex = 44;
            this.btnResDelSingle.Text = "Delete Single";
            this.btnResDelSingle.UseVisualStyleBackColor = true;
            this.btnResDelSingle.Click += new System.EventHandler(this.btnResDelSingle_Click);
            // 
            // btnResSaveRate
            // 
            this.btnResSaveRate.Location = new System.Drawing.Point(320, 16);
            this.btnResSaveRate.Name = "btnResSaveRate";
            this.btnResSaveRate.Size = new System.Drawing.Size(150, 27);
            this.btnResSaveRate.TabIndex = 33;
            this.btnResSaveRate.Text = "Save Rates";
            this.btnResSaveRate.UseVisualStyleBackColor = true;
            this.btnResSaveRate.Click += new System.EventHandler(this.btnResSaveRate_Click);
            // 
            // btnResDelGrp
            // 
            this.btnResDelGrp.Location = new System.Drawing.Point(476, 16);
            this.btnResDelGrp.Name = "btnResDelGrp";
            this.btnResDelGrp.Size = new System.Drawing.Size(150, 27);
            this.btnResDelGrp.TabIndex = 43;
            this.btnResDelGrp.Text = "Delete Group";
            this.btnResDelGrp.UseVisualStyleBackColor = true;
            this.btnResDelGrp.Click += new System.EventHandler(this.btnResDelGrp_Click);
            // 
            // btnResWriteFile
            // 
            this.btnResWriteFile.Location = new System.Drawing.Point(164, 16);
            this.btnResWriteFile.Name = "btnResWriteFile";
            this.btnResWriteFile.Size = new System.Drawing.Size(150, 27);
            this.btnResWriteFile.TabIndex = 35;
            this.btnResWriteFile.Text = "Write File";
            this.btnResWriteFile.UseVisualStyleBackColor = true;
            this.btnResWriteFile.Click += new System.EventHandler(this.btnResWriteFile_Click);
            // 
            // btnResDelSubGrp
            // 
            this.btnResDelSubGrp.Location = new System.Drawing.Point(632, 16);
            this.btnResDelSubGrp.Name = "btnResDelSubGrp";
            this.btnResDelSubGrp.Size = new System.Drawing.Size(150, 27);
            this.btnResDelSubGrp.TabIndex = 42;
            this.btnResDelSubGrp.Text = "Delete Sub Group";
            this.btnResDelSubGrp.UseVisualStyleBackColor = true;
            this.btnResDelSubGrp.Click += new System.EventHandler(this.btnResDelSubGrp_Click);
            // 
            // btnResReadFile
            // 
            this.btnResReadFile.Location = new System.Drawing.Point(8, 16);
            this.btnResReadFile.Name = "btnResReadFile";
            this.btnResReadFile.Size = new System.Drawing.Size(150, 27);
            this.btnResReadFile.TabIndex = 36;
            this.btnResReadFile.Text = "Read File";
            this.btnResReadFile.UseVisualStyleBackColor = true;
            this.btnResReadFile.Click += new System.EventHandler(this.btnResReadFile_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer2.Dock = DockStyle.Fill;
            this.splitContainer2.FixedPanel = FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(0, 0);
            this.splitContainer2.Name = "splitContainer2";
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.TvResGrp);
            this.splitContainer2.Panel1.Controls.Add(this.label18);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.SpScRes);
            this.splitContainer2.Size = new System.Drawing.Size(1250, 559);
            this.splitContainer2.SplitterDistance = 400;
            this.splitContainer2.TabIndex = 0;
            // 
            // TvResGrp
            // 
            this.TvResGrp.Dock = DockStyle.Fill;
            this.TvResGrp.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TvResGrp.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TvResGrp.FullRowSelect = true;
            this.TvResGrp.HideSelection = false;
            this.TvResGrp.Location = new System.Drawing.Point(0, 28);
            this.TvResGrp.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.TvResGrp.Name = "TvResGrp";
            this.TvResGrp.Size = new System.Drawing.Size(398, 529);
            this.TvResGrp.TabIndex = 101;
            this.TvResGrp.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TvResGrp.AfterSelect += new TreeViewEventHandler(this.TvResGrp_AfterSelect);
            // 
            // label18
            // 
            this.label18.BackColor = System.Drawing.Color.Transparent;
            this.label18.BorderStyle = BorderStyle.FixedSingle;
            this.label18.Dock = DockStyle.Top;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Name = "label18";
            this.label18.Padding = new System.Windows.Forms.Padding(5);
            this.label18.Size = new System.Drawing.Size(398, 28);
            this.label18.TabIndex = 100;
            this.label18.Text = "Resource Groups";
            // 
            // SpScRes
            // 
            this.SpScRes.Dock = DockStyle.Fill;
            this.SpScRes.Location = new System.Drawing.Point(0, 0);
            this.SpScRes.Name = "SpScRes";
            this.SpScRes.Size = new System.Drawing.Size(844, 557);
            this.SpScRes.TabIndex = 0;
            this.SpScRes.Text = "spreadsheetControl1";
            this.SpScRes.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpScRes_PopupMenuShowing);
            // 
            // treeView1
            // 
            this.treeView1.Dock = DockStyle.Fill;
            this.treeView1.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.treeView1.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.treeView1.HideSelection = false;
            this.treeView1.Location = new System.Drawing.Point(0, 0);
            this.treeView1.Name = "treeView1";
            this.treeView1.Size = new System.Drawing.Size(1250, 559);
            this.treeView1.TabIndex = 101;
            // 
            // tabComposition
            // 
            this.tabComposition.BorderStyle = BorderStyle.FixedSingle;
            this.tabComposition.Controls.Add(this.splitContainer9);
            this.tabComposition.Location = new System.Drawing.Point(4, 22);
            this.tabComposition.Name = "tabComposition";
            this.tabComposition.Padding = new System.Windows.Forms.Padding(5);
            this.tabComposition.Size = new System.Drawing.Size(1262, 635);
            this.tabComposition.TabIndex = 4;
            this.tabComposition.Text = "Composition";
            this.tabComposition.UseVisualStyleBackColor = true;
            // 
            // splitContainer9
            // 
            this.splitContainer9.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer9.Dock = DockStyle.Fill;
            this.splitContainer9.FixedPanel = FixedPanel.Panel1;
            this.splitContainer9.IsSplitterFixed = true;
            this.splitContainer9.Location = new System.Drawing.Point(5, 5);
            this.splitContainer9.Name = "splitContainer9";
            this.splitContainer9.Orientation = Orientation.Horizontal;
            // 
            // splitContainer9.Panel1
            // 
            this.splitContainer9.Panel1.Controls.Add(this.splitContainer28);
            // 
            // splitContainer9.Panel2
            // 
            this.splitContainer9.Panel2.Controls.Add(this.SpScComp);
            this.splitContainer9.Size = new System.Drawing.Size(1250, 623);
            this.splitContainer9.SplitterDistance = 375;
            this.splitContainer9.TabIndex = 0;
            // 
            // splitContainer28
            // 
            this.splitContainer28.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer28.Dock = DockStyle.Fill;
            this.splitContainer28.FixedPanel = FixedPanel.Panel1;
            this.splitContainer28.IsSplitterFixed = true;
            this.splitContainer28.Location = new System.Drawing.Point(0, 0);
            this.splitContainer28.Name = "splitContainer28";
            // 
            // splitContainer28.Panel1
            // 
            this.splitContainer28.Panel1.Controls.Add(this.TVCompPRes);
            this.splitContainer28.Panel1.Controls.Add(this.label1);
            // 
            // splitContainer28.Panel2
            // 
            this.splitContainer28.Panel2.Controls.Add(this.splitContainer30);
            this.splitContainer28.Size = new System.Drawing.Size(1250, 375);
            this.splitContainer28.SplitterDistance = 400;
            this.splitContainer28.TabIndex = 0;
            // 
            // TVCompPRes
            // 
            this.TVCompPRes.Dock = DockStyle.Fill;
            this.TVCompPRes.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVCompPRes.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TVCompPRes.HideSelection = false;
            this.TVCompPRes.Location = new System.Drawing.Point(0, 28);
            this.TVCompPRes.Name = "TVCompPRes";
            this.TVCompPRes.Size = new System.Drawing.Size(398, 345);
            this.TVCompPRes.TabIndex = 41;
            this.TVCompPRes.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVCompPRes.AfterSelect += new TreeViewEventHandler(this.TVCompPRes_AfterSelect);
            // 
            // label1
            // 
            this.label1.BorderStyle = BorderStyle.FixedSingle;
            this.label1.Dock = DockStyle.Top;
            this.label1.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label1.Location = new System.Drawing.Point(0, 0);
            this.label1.Name = "label1";
            this.label1.Padding = new System.Windows.Forms.Padding(5);
            this.label1.Size = new System.Drawing.Size(398, 28);
            this.label1.TabIndex = 86;
            this.label1.Text = "Resources (Parent)";
            // 
            // splitContainer30
            // 
            this.splitContainer30.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer30.Dock = DockStyle.Fill;
            this.splitContainer30.FixedPanel = FixedPanel.Panel1;
            this.splitContainer30.IsSplitterFixed = true;
            this.splitContainer30.Location = new System.Drawing.Point(0, 0);
            this.splitContainer30.Name = "splitContainer30";
            // 
            // splitContainer30.Panel1
            // 
            this.splitContainer30.Panel1.Controls.Add(this.splitContainer1);
            // 
            // splitContainer30.Panel2
            // 
            this.splitContainer30.Panel2.Controls.Add(this.splitContainer7);
            this.splitContainer30.Size = new System.Drawing.Size(846, 375);
            this.splitContainer30.SplitterDistance = 400;
            this.splitContainer30.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer1.Dock = DockStyle.Fill;
            this.splitContainer1.FixedPanel = FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.label36);
            this.splitContainer1.Panel1.Controls.Add(this.cmbCompSearch);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.TVCompCRes);
            this.splitContainer1.Panel2.Controls.Add(this.label38);
            this.splitContainer1.Size = new System.Drawing.Size(400, 375);
            this.splitContainer1.SplitterDistance = 55;
            this.splitContainer1.TabIndex = 103;
            // 
            // label36
            // 
            this.label36.BorderStyle = BorderStyle.FixedSingle;
            this.label36.Dock = DockStyle.Top;
            this.label36.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label36.Location = new System.Drawing.Point(0, 0);
            this.label36.Name = "label36";
            this.label36.Padding = new System.Windows.Forms.Padding(5);
            this.label36.Size = new System.Drawing.Size(398, 28);
            this.label36.TabIndex = 103;
            this.label36.Text = "Search";
            // 
            // cmbCompSearch
            // 
            this.cmbCompSearch.Dock = DockStyle.Bottom;
            this.cmbCompSearch.FormattingEnabled = true;
            this.cmbCompSearch.Location = new System.Drawing.Point(0, 32);
            this.cmbCompSearch.Name = "cmbCompSearch";
            this.cmbCompSearch.Size = new System.Drawing.Size(398, 21);
            this.cmbCompSearch.TabIndex = 102;
            this.cmbCompSearch.SelectedIndexChanged += new System.EventHandler(this.cmbCompSearch_SelectedIndexChanged);
            this.cmbCompSearch.KeyDown += new KeyEventHandler(this.cmbCompSearch_KeyDown);
            // 
            // TVCompCRes
            // 
            this.TVCompCRes.Dock = DockStyle.Fill;
            this.TVCompCRes.DrawMode = TreeViewDrawMode.OwnerDrawText;
            this.TVCompCRes.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TVCompCRes.HideSelection = false;
            this.TVCompCRes.Location = new System.Drawing.Point(0, 28);
            this.TVCompCRes.Name = "TVCompCRes";
            this.TVCompCRes.Size = new System.Drawing.Size(398, 286);
            this.TVCompCRes.TabIndex = 101;
            this.TVCompCRes.DrawNode += new DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVCompCRes.NodeMouseDoubleClick += new TreeNodeMouseClickEventHandler(this.TVCompCRes_NodeMouseDoubleClick);
            this.TVCompCRes.MouseDoubleClick += new MouseEventHandler(this.TVCompCRes_MouseDoubleClick);
            // 
            // label38
            // 
            this.label38.BorderStyle = BorderStyle.FixedSingle;
            this.label38.Dock = DockStyle.Top;
            this.label38.Font = new System.Drawing.Font("Arial", 9.75F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.label38.Location = new System.Drawing.Point(0, 0);
            this.label38.Name = "label38";
            this.label38.Padding = new System.Windows.Forms.Padding(5);
            this.label38.Size = new System.Drawing.Size(398, 28);
            this.label38.TabIndex = 86;
            this.label38.Text = "Resources (Child)";
            // 
            // splitContainer7
            // 
            this.splitContainer7.BorderStyle = BorderStyle.FixedSingle;
            this.splitContainer7.Dock = DockStyle.Fill;
            this.splitContainer7.FixedPanel = FixedPanel.Panel1;
            this.splitContainer7.IsSplitterFixed = true;
            this.splitContainer7.Location = new System.Drawing.Point(0, 0);
            this.splitContainer7.Name = "splitContainer7";
            this.splitContainer7.Orientation = Orientation.Horizontal;
            // 
            // splitContainer7.Panel1
            // 
            this.splitContainer7.Panel1.Controls.Add(this.label6);
            this.splitContainer7.Panel1.Controls.Add(this.btnCompDelPComp);
            this.splitContainer7.Panel1.Controls.Add(this.btnCompNewPComp);
            this.splitContainer7.Panel1.Controls.Add(this.btnCompCopyNewPComp);
            // 
            // splitContainer7.Panel2
            // 
            this.splitContainer7.Panel2.Controls.Add(this.txtCompRemark);
            this.splitContainer7.Panel2.Controls.Add(this.label27);
            this.splitContainer7.Panel2.Controls.Add(this.btnCompUpDateCComp);
            this.splitContainer7.Panel2.Controls.Add(this.label2);
            this.splitContainer7.Panel2.Controls.Add(this.btnCompUpdateResRate);
            this.splitContainer7.Panel2.Controls.Add(this.txtCompResRate);
            this.splitContainer7.Panel2.Controls.Add(this.btnCompCopy);
            this.splitContainer7.Panel2.Controls.Add(this.txtCompQty);
            this.splitContainer7.Panel2.Controls.Add(this.btnCompAdd);
            this.splitContainer7.Panel2.Controls.Add(this.btnCompMoveDown);
            this.splitContainer7.Panel2.Controls.Add(this.label21);
            this.splitContainer7.Panel2.Controls.Add(this.btnCompReadFileVer);
            this.splitContainer7.Panel2.Controls.Add(this.rbtCompByLen);
            this.splitContainer7.Panel2.Controls.Add(this.btnCompDelAll);
            this.splitContainer7.Panel2.Controls.Add(this.lblCompD);
            this.splitContainer7.Panel2.Controls.Add(this.rbtCompByPercent);
            this.splitContainer7.Panel2.Controls.Add(this.btnCompSingleReorder);
            this.splitContainer7.Panel2.Controls.Add(this.btnCompWriteFileVer);
            this.splitContainer7.Panel2.Controls.Add(this.txtCompCoeff);
            this.splitContainer7.Panel2.Controls.Add(this.btnCompUpDate);
            this.splitContainer7.Panel2.Controls.Add(this.txtCompWastage);
            this.splitContainer7.Panel2.Controls.Add(this.btnCompMoveUp);
            this.splitContainer7.Panel2.Controls.Add(this.rbtCompByQuantity);
            this.splitContainer7.Panel2.Controls.Add(this.txtCompD);
            this.splitContainer7.Panel2.Controls.Add(this.btnCompClearGarbage);
            this.splitContainer7.Panel2.Controls.Add(this.btnCompDelete);
            this.splitContainer7.Panel2.Controls.Add(this.label22);
            this.splitContainer7.Panel2.Controls.Add(this.txtCompW);
            this.splitContainer7.Panel2.Controls.Add(this.lblCompQOrL);
            this.splitContainer7.Panel2.Controls.Add(this.lblCompW);
            this.splitContainer7.Size = new System.Drawing.Size(442, 375);
            this.splitContainer7.SplitterDistance = 60;
            this.splitContainer7.TabIndex = 99;
            
            this.label6.AutoSize = true;
            this.InitializeComponentPart2();
            this.InitializeComponentPart3();
            this.InitializeComponentPart4();
        }
        #endregion 

        #endregion 
    }
}
