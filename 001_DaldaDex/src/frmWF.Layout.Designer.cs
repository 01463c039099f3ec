using System;
using System.Collections.Generic;
using System.Windows.Forms;
using SP = DevExpress.XtraSpreadsheet;
using DevExpress.XtraSpreadsheet;


namespace DaldaDex
{
    public partial class frmWF : Form
    {

        /// <summary>
        /// Seven tab pages in this order; the TabControl raises SelectedIndexChanged, so a handler
        /// keyed on the index depends on this order.
        /// </summary>
        private TabControl TC;
        private TabPage tabWFChainages;
        private SplitContainer SCRangeWF1;
        private ComboBox cmbAln;
        private Button btnRangeWFMerge;
        private Button btnWFCHReadAll;
        private Button btnWFRangeExit;
        private Button btnWFCHShowAll;
        private Button btnWriteFile;
        private Button btnWFCHSave;
        /// <summary>
        /// Despite its name, this button's Click is wired to btnWFCHDelete_Click and it shows
        /// "Delete WF".
        /// </summary>
        private Button button3;
        private SplitContainer SCRangeWF2;
        private TreeView TVWFCH;
        private Label label5;
        /// <summary>
        /// One owner-drawn tree per tab shares the TV_DrawNode handler, so a change to that handler
        /// alters every tree on the form.
        /// </summary>
        private SP.SpreadsheetControl SPSCWFCH;
        private TabPage tabWFItems;
        private SplitContainer splitContainer1;
        private Button btnWFItemsWrite;
        private Button btnWFItemsRead;
        private Button btnWFItemDelAll;
        private Button btnWFItemDelByWF;
        private SplitContainer SCWFItem1;
        private TreeView TVWFItemWF;
        private Label label18;
        private SplitContainer SCWFItem2;
        private TreeView TVWFItemItems;
        private Label label3;
        private SplitContainer SCWFItem3;
        private Button btnWFItemAddGrp;
        private Label label4;
        private Label label2;
        private Button btnWFItemAdd;
        private Button btnWFItemUp;
        private Label label23;
        private Button btnWFItemRemove;
        private Button btnWFItemUpDate;
        /// <summary>
        /// Starts as "-" and txtWFItemLayerLag starts as "0"; txtWFItemB and txtWFItemD start
        /// empty.
        /// </summary>
        private TextBox txtWFItemKXLevelName;
        private Button btnWFItemRemoveAll;
        private Button btnWFItemDown;
        private TextBox txtWFItemB;
        private TextBox txtWFItemD;
        private Label label14;
        private Label label15;
        private TextBox txtWFItemLayerLag;
        private TreeView TVWFItemsSelItems;
        private Label label9;
        private TabPage tabQtyCH;
        private SplitContainer SCIQByCH1;
        private Button btnIQChAddZero;
        private Button btnIQChSave;
        private Button btnIQChDelSWF;
        private Button btnIQChDelSWFSI;
        private Button btnIQChWriteSWFSI;
        private Button btnIQChReadSWFSI;
        private Button btnIQChWriteSWF;
        private Button btnIQChReadSWF;
        private Button btnIQCHStripChart;
        private SplitContainer SCIQByCH2;
        private TreeView TVWFbyCH;
        private SP.SpreadsheetControl SPSCIQCH;
        private TabPage tabQtyLBD;
        private SplitContainer SCQtyByLBD1;
        private Button btnIQLBDDelSI;
        private Button btnIQLBDDelSWF;
        private Button btnIQLBDWrite;
        private Button btnIQLBDRead;
        private Button btnIQLBDSave;
        /// <summary>
        /// cmdExit has DialogResult Cancel, so clicking it also sets the form's DialogResult when
        /// the form is shown modally, in addition to running cmdExit_Click.
        /// </summary>
        private Button cmdExit;
        private SplitContainer SCQtyByLBD2;
        private TreeView TVLBDWF;
        private SP.SpreadsheetControl SpShLBD;
        private TabPage tabRangeWFSS;
        private SplitContainer SCRangeWFSS1;
        private CheckBox ChkRangeWFSSShowQty;
        private SplitContainer SCRangeWFSS2;
        private TreeView TVRangeWFSS;
        private Label label7;
        private SP.SpreadsheetControl SPSCRangeWFSS;
        private TabPage tabRangeItems;
        private SplitContainer splitContainer2;
        private TreeView TVRangeItems;
        private Label label8;
        private SP.SpreadsheetControl SPSCItemRange;
        private TabPage tabStripChart;
        private SplitContainer splitContainer4;
        private Label label10;
        private Button btnSCItem;
        private Label lblItem;
        private Button btnSCWF;
        private SP.SpreadsheetControl SpShStripChart;
        private ColorDialog colorDialogWF;
        private OpenFileDialog mOpenFile;
        private ColorDialog colorDialog1;
        /// <summary>
        /// The menu strip is added to the form after the tab control, so it docks first and TC
        /// fills the space below it at offset 24.
        /// </summary>
        private MenuStrip menuStrip1;
        private ToolStripMenuItem mnuByChainage;
        private ToolStripMenuItem mnuTReadFileAllItemColSeq;
        private ToolStripSeparator toolStripSeparator1;
        private ToolStripMenuItem mnuByCHWriteBlank;
        private ToolStripSeparator toolStripSeparator2;
        private ToolStripMenuItem mnuDeleteAll;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem mnuByCHRemoveduplicate;
        private ToolStripSeparator toolStripSeparator4;
        private ToolStripMenuItem mnuIQCHCompactCHQty;
        private ToolStripMenuItem mnuIQMergeAll;
        private ToolStripSeparator toolStripSeparator3;
        private ToolStripMenuItem mnuIQCHMerge;
        private ToolStripMenuItem mnuByLBD;
        private ToolStripMenuItem mnuLBDShowStretces;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem mnuLBDDeleteAll;

        /// <summary>
        /// Designer-generated layout: each split container has Panel1 fixed with IsSplitterFixed
        /// set, so button bars stay 69 pixels tall and tree panes 350 wide on resize.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmWF));
            this.TC = new System.Windows.Forms.TabControl();
            this.tabWFChainages = new System.Windows.Forms.TabPage();
            this.SCRangeWF1 = new System.Windows.Forms.SplitContainer();
            this.cmbAln = new System.Windows.Forms.ComboBox();
            this.btnRangeWFMerge = new System.Windows.Forms.Button();
            this.btnWFCHReadAll = new System.Windows.Forms.Button();
            this.btnWFRangeExit = new System.Windows.Forms.Button();
            this.btnWFCHShowAll = new System.Windows.Forms.Button();
            this.btnWriteFile = new System.Windows.Forms.Button();
            this.btnWFCHSave = new System.Windows.Forms.Button();
            this.button3 = new System.Windows.Forms.Button();
            this.SCRangeWF2 = new System.Windows.Forms.SplitContainer();
            this.TVWFCH = new System.Windows.Forms.TreeView();
            this.label5 = new System.Windows.Forms.Label();
            this.SPSCWFCH = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabWFItems = new System.Windows.Forms.TabPage();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.btnWFItemsWrite = new System.Windows.Forms.Button();
            this.btnWFItemsRead = new System.Windows.Forms.Button();
            this.btnWFItemDelAll = new System.Windows.Forms.Button();
            this.btnWFItemDelByWF = new System.Windows.Forms.Button();
            this.SCWFItem1 = new System.Windows.Forms.SplitContainer();
            this.TVWFItemWF = new System.Windows.Forms.TreeView();
            this.label18 = new System.Windows.Forms.Label();
            this.SCWFItem2 = new System.Windows.Forms.SplitContainer();
            this.TVWFItemItems = new System.Windows.Forms.TreeView();
            this.label3 = new System.Windows.Forms.Label();
            this.SCWFItem3 = new System.Windows.Forms.SplitContainer();
            this.btnWFItemAddGrp = new System.Windows.Forms.Button();
            this.label4 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.btnWFItemAdd = new System.Windows.Forms.Button();
            this.btnWFItemUp = new System.Windows.Forms.Button();
            this.label23 = new System.Windows.Forms.Label();
            this.btnWFItemRemove = new System.Windows.Forms.Button();
            this.btnWFItemUpDate = new System.Windows.Forms.Button();
            this.txtWFItemKXLevelName = new System.Windows.Forms.TextBox();
            this.btnWFItemRemoveAll = new System.Windows.Forms.Button();
            this.btnWFItemDown = new System.Windows.Forms.Button();
            this.txtWFItemB = new System.Windows.Forms.TextBox();
            this.txtWFItemD = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.txtWFItemLayerLag = new System.Windows.Forms.TextBox();
            this.TVWFItemsSelItems = new System.Windows.Forms.TreeView();
            this.label9 = new System.Windows.Forms.Label();
            this.tabQtyCH = new System.Windows.Forms.TabPage();
            this.SCIQByCH1 = new System.Windows.Forms.SplitContainer();
            this.btnIQChAddZero = new System.Windows.Forms.Button();
            this.btnIQChSave = new System.Windows.Forms.Button();
            this.btnIQChDelSWF = new System.Windows.Forms.Button();
            this.btnIQChDelSWFSI = new System.Windows.Forms.Button();
            this.btnIQChWriteSWFSI = new System.Windows.Forms.Button();
            this.btnIQChReadSWFSI = new System.Windows.Forms.Button();
            this.btnIQChWriteSWF = new System.Windows.Forms.Button();
            this.btnIQChReadSWF = new System.Windows.Forms.Button();
            this.btnIQCHStripChart = new System.Windows.Forms.Button();
            this.SCIQByCH2 = new System.Windows.Forms.SplitContainer();
            this.TVWFbyCH = new System.Windows.Forms.TreeView();
            this.SPSCIQCH = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabQtyLBD = new System.Windows.Forms.TabPage();
            this.SCQtyByLBD1 = new System.Windows.Forms.SplitContainer();
            this.btnIQLBDDelSI = new System.Windows.Forms.Button();
            this.btnIQLBDDelSWF = new System.Windows.Forms.Button();
            this.btnIQLBDWrite = new System.Windows.Forms.Button();
            this.btnIQLBDRead = new System.Windows.Forms.Button();
            this.btnIQLBDSave = new System.Windows.Forms.Button();
            this.cmdExit = new System.Windows.Forms.Button();
            this.SCQtyByLBD2 = new System.Windows.Forms.SplitContainer();
            this.TVLBDWF = new System.Windows.Forms.TreeView();
            this.SpShLBD = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabRangeWFSS = new System.Windows.Forms.TabPage();
            this.SCRangeWFSS1 = new System.Windows.Forms.SplitContainer();
            this.ChkRangeWFSSShowQty = new System.Windows.Forms.CheckBox();
            this.SCRangeWFSS2 = new System.Windows.Forms.SplitContainer();
            this.TVRangeWFSS = new System.Windows.Forms.TreeView();
            this.label7 = new System.Windows.Forms.Label();
            this.SPSCRangeWFSS = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabRangeItems = new System.Windows.Forms.TabPage();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.TVRangeItems = new System.Windows.Forms.TreeView();
            this.label8 = new System.Windows.Forms.Label();
            this.SPSCItemRange = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.tabStripChart = new System.Windows.Forms.TabPage();
            this.splitContainer4 = new System.Windows.Forms.SplitContainer();
            this.label10 = new System.Windows.Forms.Label();
            this.btnSCItem = new System.Windows.Forms.Button();
            this.lblItem = new System.Windows.Forms.Label();
            this.btnSCWF = new System.Windows.Forms.Button();
            this.SpShStripChart = new DevExpress.XtraSpreadsheet.SpreadsheetControl();
            this.colorDialogWF = new System.Windows.Forms.ColorDialog();
            this.mOpenFile = new System.Windows.Forms.OpenFileDialog();
            this.colorDialog1 = new System.Windows.Forms.ColorDialog();
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnuByChainage = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuTReadFileAllItemColSeq = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuByCHWriteBlank = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuByCHRemoveduplicate = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuIQCHCompactCHQty = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuIQMergeAll = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuIQCHMerge = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuByLBD = new System.Windows.Forms.ToolStripMenuItem();
            this.mnuLBDShowStretces = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnuLBDDeleteAll = new System.Windows.Forms.ToolStripMenuItem();
            this.TC.SuspendLayout();
            this.tabWFChainages.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCRangeWF1)).BeginInit();
            this.SCRangeWF1.Panel1.SuspendLayout();
            this.SCRangeWF1.Panel2.SuspendLayout();
            this.SCRangeWF1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCRangeWF2)).BeginInit();
            this.SCRangeWF2.Panel1.SuspendLayout();
            this.SCRangeWF2.Panel2.SuspendLayout();
            this.SCRangeWF2.SuspendLayout();
            this.tabWFItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).BeginInit();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem1)).BeginInit();
            this.SCWFItem1.Panel1.SuspendLayout();
            this.SCWFItem1.Panel2.SuspendLayout();
            this.SCWFItem1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem2)).BeginInit();
            this.SCWFItem2.Panel1.SuspendLayout();
            this.SCWFItem2.Panel2.SuspendLayout();
            this.SCWFItem2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem3)).BeginInit();
            this.SCWFItem3.Panel1.SuspendLayout();
            this.SCWFItem3.Panel2.SuspendLayout();
            this.SCWFItem3.SuspendLayout();
            this.tabQtyCH.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCIQByCH1)).BeginInit();
            this.SCIQByCH1.Panel1.SuspendLayout();
            this.SCIQByCH1.Panel2.SuspendLayout();
            this.SCIQByCH1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCIQByCH2)).BeginInit();
            this.SCIQByCH2.Panel1.SuspendLayout();
            this.SCIQByCH2.Panel2.SuspendLayout();
            this.SCIQByCH2.SuspendLayout();
            this.tabQtyLBD.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCQtyByLBD1)).BeginInit();
            this.SCQtyByLBD1.Panel1.SuspendLayout();
            this.SCQtyByLBD1.Panel2.SuspendLayout();
            this.SCQtyByLBD1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCQtyByLBD2)).BeginInit();
            this.SCQtyByLBD2.Panel1.SuspendLayout();
            this.SCQtyByLBD2.Panel2.SuspendLayout();
            this.SCQtyByLBD2.SuspendLayout();
            this.tabRangeWFSS.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCRangeWFSS1)).BeginInit();
            this.SCRangeWFSS1.Panel1.SuspendLayout();
            this.SCRangeWFSS1.Panel2.SuspendLayout();
            this.SCRangeWFSS1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.SCRangeWFSS2)).BeginInit();
            this.SCRangeWFSS2.Panel1.SuspendLayout();
            this.SCRangeWFSS2.Panel2.SuspendLayout();
            this.SCRangeWFSS2.SuspendLayout();
            this.tabRangeItems.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).BeginInit();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.tabStripChart.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).BeginInit();
            this.splitContainer4.Panel1.SuspendLayout();
            this.splitContainer4.Panel2.SuspendLayout();
            this.splitContainer4.SuspendLayout();
            this.menuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // TC
            // 
            this.TC.Controls.Add(this.tabWFChainages);
            this.TC.Controls.Add(this.tabWFItems);
            this.TC.Controls.Add(this.tabQtyCH);
            this.TC.Controls.Add(this.tabQtyLBD);
            this.TC.Controls.Add(this.tabRangeWFSS);
            this.TC.Controls.Add(this.tabRangeItems);
            this.TC.Controls.Add(this.tabStripChart);
            this.TC.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TC.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TC.Location = new System.Drawing.Point(0, 24);
            this.TC.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TC.Name = "TC";
            this.TC.SelectedIndex = 0;
            this.TC.Size = new System.Drawing.Size(1370, 697);
            this.TC.TabIndex = 196;
            this.TC.SelectedIndexChanged += new System.EventHandler(this.TC_SelectedIndexChanged);
            // 
            // tabWFChainages
            // 
            this.tabWFChainages.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabWFChainages.Controls.Add(this.SCRangeWF1);
            this.tabWFChainages.Location = new System.Drawing.Point(4, 24);
            this.tabWFChainages.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabWFChainages.Name = "tabWFChainages";
            this.tabWFChainages.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabWFChainages.Size = new System.Drawing.Size(1362, 669);
            this.tabWFChainages.TabIndex = 3;
            this.tabWFChainages.Text = "WF Chainages";
            this.tabWFChainages.UseVisualStyleBackColor = true;
            // 
            // SCRangeWF1
            // 
            this.SCRangeWF1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCRangeWF1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCRangeWF1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCRangeWF1.IsSplitterFixed = true;
            this.SCRangeWF1.Location = new System.Drawing.Point(6, 6);
            this.SCRangeWF1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCRangeWF1.Name = "SCRangeWF1";
            this.SCRangeWF1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.SCRangeWF1.Panel1.Controls.Add(this.cmbAln);
            this.SCRangeWF1.Panel1.Controls.Add(this.btnRangeWFMerge);
            this.SCRangeWF1.Panel1.Controls.Add(this.btnWFCHReadAll);
            this.SCRangeWF1.Panel1.Controls.Add(this.btnWFRangeExit);
            this.SCRangeWF1.Panel1.Controls.Add(this.btnWFCHShowAll);
            this.SCRangeWF1.Panel1.Controls.Add(this.btnWriteFile);
            this.SCRangeWF1.Panel1.Controls.Add(this.btnWFCHSave);
            this.SCRangeWF1.Panel1.Controls.Add(this.button3);
            this.SCRangeWF1.Panel2.Controls.Add(this.SCRangeWF2);
            this.SCRangeWF1.Size = new System.Drawing.Size(1348, 655);
            this.SCRangeWF1.SplitterDistance = 69;
            this.SCRangeWF1.SplitterWidth = 5;
            this.SCRangeWF1.TabIndex = 214;
            // 
            // cmbAln
            // 
            this.cmbAln.FormattingEnabled = true;
            this.cmbAln.Location = new System.Drawing.Point(7, 23);
            this.cmbAln.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmbAln.Name = "cmbAln";
            this.cmbAln.Size = new System.Drawing.Size(216, 23);
            this.cmbAln.TabIndex = 233;
            this.cmbAln.SelectedIndexChanged += new System.EventHandler(this.cmbAln_SelectedIndexChanged);
            // 
            // btnRangeWFMerge
            // 
            this.btnRangeWFMerge.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnRangeWFMerge.Location = new System.Drawing.Point(849, 23);
            this.btnRangeWFMerge.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnRangeWFMerge.Name = "btnRangeWFMerge";
            this.btnRangeWFMerge.Size = new System.Drawing.Size(117, 29);
            this.btnRangeWFMerge.TabIndex = 213;
            this.btnRangeWFMerge.Text = "Merge";
            this.btnRangeWFMerge.UseVisualStyleBackColor = true;
            this.btnRangeWFMerge.Click += new System.EventHandler(this.btnRangeWFMerge_Click);
            // 
            // btnWFCHReadAll
            // 
            this.btnWFCHReadAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFCHReadAll.Location = new System.Drawing.Point(478, 23);
            this.btnWFCHReadAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFCHReadAll.Name = "btnWFCHReadAll";
            this.btnWFCHReadAll.Size = new System.Drawing.Size(117, 29);
            this.btnWFCHReadAll.TabIndex = 111;
            this.btnWFCHReadAll.Text = "Read All";
            this.btnWFCHReadAll.UseVisualStyleBackColor = true;
            this.btnWFCHReadAll.Click += new System.EventHandler(this.btnWFCHReadAll_Click);
            // 
            // btnWFRangeExit
            // 
            this.btnWFRangeExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFRangeExit.Location = new System.Drawing.Point(1214, 23);
            this.btnWFRangeExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFRangeExit.Name = "btnWFRangeExit";
            this.btnWFRangeExit.Size = new System.Drawing.Size(117, 29);
            this.btnWFRangeExit.TabIndex = 209;
            this.btnWFRangeExit.Text = "Exit";
            this.btnWFRangeExit.UseVisualStyleBackColor = true;
            this.btnWFRangeExit.Click += new System.EventHandler(this.btnWFCHExit_Click);
            // 
            // btnWFCHShowAll
            // 
            this.btnWFCHShowAll.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFCHShowAll.Location = new System.Drawing.Point(726, 23);
            this.btnWFCHShowAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFCHShowAll.Name = "btnWFCHShowAll";
            this.btnWFCHShowAll.Size = new System.Drawing.Size(117, 29);
            this.btnWFCHShowAll.TabIndex = 214;
            this.btnWFCHShowAll.Text = "Show All";
            this.btnWFCHShowAll.UseVisualStyleBackColor = true;
            this.btnWFCHShowAll.Click += new System.EventHandler(this.btnWFCHAll_Click);
            // 
            // btnWriteFile
            // 
            this.btnWriteFile.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWriteFile.Location = new System.Drawing.Point(602, 23);
            this.btnWriteFile.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWriteFile.Name = "btnWriteFile";
            this.btnWriteFile.Size = new System.Drawing.Size(117, 29);
            this.btnWriteFile.TabIndex = 115;
            this.btnWriteFile.Text = "Write All";
            this.btnWriteFile.UseVisualStyleBackColor = true;
            this.btnWriteFile.Click += new System.EventHandler(this.btnWriteFile_Click);
            // 
            // btnWFCHSave
            // 
            this.btnWFCHSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFCHSave.Location = new System.Drawing.Point(231, 23);
            this.btnWFCHSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFCHSave.Name = "btnWFCHSave";
            this.btnWFCHSave.Size = new System.Drawing.Size(117, 29);
            this.btnWFCHSave.TabIndex = 104;
            this.btnWFCHSave.Text = "Save";
            this.btnWFCHSave.UseVisualStyleBackColor = true;
            this.btnWFCHSave.Click += new System.EventHandler(this.btnWFCHSave_Click);
            // 
            // button3
            // 
            this.button3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.button3.Location = new System.Drawing.Point(355, 23);
            this.button3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.button3.Name = "button3";
            this.button3.Size = new System.Drawing.Size(117, 29);
            this.button3.TabIndex = 112;
            this.button3.Text = "Delete WF";
            this.button3.UseVisualStyleBackColor = true;
            this.button3.Click += new System.EventHandler(this.btnWFCHDelete_Click);
            // 
            // SCRangeWF2
            // 
            this.SCRangeWF2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCRangeWF2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCRangeWF2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCRangeWF2.IsSplitterFixed = true;
            this.SCRangeWF2.Location = new System.Drawing.Point(0, 0);
            this.SCRangeWF2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCRangeWF2.Name = "SCRangeWF2";
            this.SCRangeWF2.Panel1.Controls.Add(this.TVWFCH);
            this.SCRangeWF2.Panel1.Controls.Add(this.label5);
            this.SCRangeWF2.Panel2.Controls.Add(this.SPSCWFCH);
            this.SCRangeWF2.Size = new System.Drawing.Size(1348, 581);
            this.SCRangeWF2.SplitterDistance = 350;
            this.SCRangeWF2.SplitterWidth = 5;
            this.SCRangeWF2.TabIndex = 0;
            // 
            // TVWFCH
            // 
            this.TVWFCH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFCH.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFCH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVWFCH.FullRowSelect = true;
            this.TVWFCH.HideSelection = false;
            this.TVWFCH.Location = new System.Drawing.Point(0, 32);
            this.TVWFCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWFCH.Name = "TVWFCH";
            this.TVWFCH.Size = new System.Drawing.Size(348, 547);
            this.TVWFCH.TabIndex = 100;
            this.TVWFCH.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFCH.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFCH_AfterSelect);
            // 
            // label5
            // 
            this.label5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label5.Dock = System.Windows.Forms.DockStyle.Top;
            this.label5.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label5.Location = new System.Drawing.Point(0, 0);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.label5.Size = new System.Drawing.Size(348, 32);
            this.label5.TabIndex = 101;
            this.label5.Text = "Workfronts";
            // 
            // SPSCWFCH
            // 
            this.SPSCWFCH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCWFCH.Location = new System.Drawing.Point(0, 0);
            this.SPSCWFCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SPSCWFCH.Name = "SPSCWFCH";
            this.SPSCWFCH.Size = new System.Drawing.Size(991, 579);
            this.SPSCWFCH.TabIndex = 0;
            this.SPSCWFCH.Text = "spreadsheetControl1";
            this.SPSCWFCH.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCRangeWF_PopupMenuShowing);
            this.SPSCWFCH.MouseClick += new System.Windows.Forms.MouseEventHandler(this.SpShWFCH_MouseClick);
            // 
            // tabWFItems
            // 
            this.tabWFItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabWFItems.Controls.Add(this.splitContainer1);
            this.tabWFItems.Location = new System.Drawing.Point(4, 24);
            this.tabWFItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabWFItems.Name = "tabWFItems";
            this.tabWFItems.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabWFItems.Size = new System.Drawing.Size(1362, 669);
            this.tabWFItems.TabIndex = 7;
            this.tabWFItems.Text = "WF - Items";
            this.tabWFItems.UseVisualStyleBackColor = true;
            // 
            // splitContainer1
            // 
            this.splitContainer1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer1.IsSplitterFixed = true;
            this.splitContainer1.Location = new System.Drawing.Point(6, 6);
            this.splitContainer1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer1.Panel1.Controls.Add(this.btnWFItemsWrite);
            this.splitContainer1.Panel1.Controls.Add(this.btnWFItemsRead);
            this.splitContainer1.Panel1.Controls.Add(this.btnWFItemDelAll);
            this.splitContainer1.Panel1.Controls.Add(this.btnWFItemDelByWF);
            this.splitContainer1.Panel2.Controls.Add(this.SCWFItem1);
            this.splitContainer1.Size = new System.Drawing.Size(1348, 655);
            this.splitContainer1.SplitterDistance = 69;
            this.splitContainer1.SplitterWidth = 5;
            this.splitContainer1.TabIndex = 109;
            // 
            // btnWFItemsWrite
            // 
            this.btnWFItemsWrite.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnWFItemsWrite.Location = new System.Drawing.Point(238, 18);
            this.btnWFItemsWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemsWrite.Name = "btnWFItemsWrite";
            this.btnWFItemsWrite.Size = new System.Drawing.Size(117, 29);
            this.btnWFItemsWrite.TabIndex = 96;
            this.btnWFItemsWrite.Text = "Write";
            this.btnWFItemsWrite.UseVisualStyleBackColor = true;
            this.btnWFItemsWrite.Click += new System.EventHandler(this.btnWFItemsWrite_Click);
            // 
            // btnWFItemsRead
            // 
            this.btnWFItemsRead.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnWFItemsRead.Location = new System.Drawing.Point(362, 18);
            this.btnWFItemsRead.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemsRead.Name = "btnWFItemsRead";
            this.btnWFItemsRead.Size = new System.Drawing.Size(117, 29);
            this.btnWFItemsRead.TabIndex = 97;
            this.btnWFItemsRead.Text = "Read";
            this.btnWFItemsRead.UseVisualStyleBackColor = true;
            this.btnWFItemsRead.Click += new System.EventHandler(this.btnWFItemsRead_Click);
            // 
            // btnWFItemDelAll
            // 
            this.btnWFItemDelAll.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnWFItemDelAll.Location = new System.Drawing.Point(609, 18);
            this.btnWFItemDelAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemDelAll.Name = "btnWFItemDelAll";
            this.btnWFItemDelAll.Size = new System.Drawing.Size(117, 29);
            this.btnWFItemDelAll.TabIndex = 102;
            this.btnWFItemDelAll.Text = "Delete All";
            this.btnWFItemDelAll.UseVisualStyleBackColor = true;
            this.btnWFItemDelAll.Click += new System.EventHandler(this.btnWFItemDelAll_Click);
            // 
            // btnWFItemDelByWF
            // 
            this.btnWFItemDelByWF.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnWFItemDelByWF.Location = new System.Drawing.Point(485, 18);
            this.btnWFItemDelByWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemDelByWF.Name = "btnWFItemDelByWF";
            this.btnWFItemDelByWF.Size = new System.Drawing.Size(117, 29);
            this.btnWFItemDelByWF.TabIndex = 101;
            this.btnWFItemDelByWF.Text = "Delete By WF";
            this.btnWFItemDelByWF.UseVisualStyleBackColor = true;
            this.btnWFItemDelByWF.Click += new System.EventHandler(this.btnWFItemDelByWF_Click);
            // 
            // SCWFItem1
            // 
            this.SCWFItem1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCWFItem1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCWFItem1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCWFItem1.IsSplitterFixed = true;
            this.SCWFItem1.Location = new System.Drawing.Point(0, 0);
            this.SCWFItem1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCWFItem1.Name = "SCWFItem1";
            this.SCWFItem1.Panel1.Controls.Add(this.TVWFItemWF);
            this.SCWFItem1.Panel1.Controls.Add(this.label18);
            this.SCWFItem1.Panel2.Controls.Add(this.SCWFItem2);
            this.SCWFItem1.Size = new System.Drawing.Size(1348, 581);
            this.SCWFItem1.SplitterDistance = 350;
            this.SCWFItem1.SplitterWidth = 5;
            this.SCWFItem1.TabIndex = 108;
            // 
            // TVWFItemWF
            // 
            this.TVWFItemWF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFItemWF.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFItemWF.HideSelection = false;
            this.TVWFItemWF.Location = new System.Drawing.Point(0, 32);
            this.TVWFItemWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWFItemWF.Name = "TVWFItemWF";
            this.TVWFItemWF.Size = new System.Drawing.Size(348, 547);
            this.TVWFItemWF.TabIndex = 80;
            this.TVWFItemWF.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFItemWF.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFItemWF_AfterSelect);
            // 
            // label18
            // 
            this.label18.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label18.Dock = System.Windows.Forms.DockStyle.Top;
            this.label18.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label18.Location = new System.Drawing.Point(0, 0);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.label18.Size = new System.Drawing.Size(348, 32);
            this.label18.TabIndex = 88;
            this.label18.Text = "Workfronts";
            // 
            // SCWFItem2
            // 
            this.SCWFItem2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCWFItem2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCWFItem2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCWFItem2.IsSplitterFixed = true;
            this.SCWFItem2.Location = new System.Drawing.Point(0, 0);
            this.SCWFItem2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCWFItem2.Name = "SCWFItem2";
            this.SCWFItem2.Panel1.Controls.Add(this.TVWFItemItems);
            this.SCWFItem2.Panel1.Controls.Add(this.label3);
            this.SCWFItem2.Panel2.Controls.Add(this.SCWFItem3);
            this.SCWFItem2.Size = new System.Drawing.Size(993, 581);
            this.SCWFItem2.SplitterDistance = 350;
            this.SCWFItem2.SplitterWidth = 5;
            this.SCWFItem2.TabIndex = 0;
            // 
            // TVWFItemItems
            // 
            this.TVWFItemItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFItemItems.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFItemItems.HideSelection = false;
            this.TVWFItemItems.Location = new System.Drawing.Point(0, 32);
            this.TVWFItemItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWFItemItems.Name = "TVWFItemItems";
            this.TVWFItemItems.Size = new System.Drawing.Size(348, 547);
            this.TVWFItemItems.TabIndex = 81;
            this.TVWFItemItems.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFItemItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFItemItems_AfterSelect);
            this.TVWFItemItems.NodeMouseDoubleClick += new System.Windows.Forms.TreeNodeMouseClickEventHandler(this.TVItemItems_NodeMouseDoubleClick);
            // 
            // label3
            // 
            this.label3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label3.Dock = System.Windows.Forms.DockStyle.Top;
            this.label3.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label3.Location = new System.Drawing.Point(0, 0);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.label3.Size = new System.Drawing.Size(348, 32);
            this.label3.TabIndex = 89;
            this.label3.Text = "Items";
            // 
            // SCWFItem3
            // 
            this.SCWFItem3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCWFItem3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCWFItem3.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCWFItem3.IsSplitterFixed = true;
            this.SCWFItem3.Location = new System.Drawing.Point(0, 0);
            this.SCWFItem3.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCWFItem3.Name = "SCWFItem3";
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemAddGrp);
            this.SCWFItem3.Panel1.Controls.Add(this.label4);
            this.SCWFItem3.Panel1.Controls.Add(this.label2);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemAdd);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemUp);
            this.SCWFItem3.Panel1.Controls.Add(this.label23);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemRemove);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemUpDate);
            this.SCWFItem3.Panel1.Controls.Add(this.txtWFItemKXLevelName);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemRemoveAll);
            this.SCWFItem3.Panel1.Controls.Add(this.btnWFItemDown);
            this.SCWFItem3.Panel1.Controls.Add(this.txtWFItemB);
            this.SCWFItem3.Panel1.Controls.Add(this.txtWFItemD);
            this.SCWFItem3.Panel1.Controls.Add(this.label14);
            this.SCWFItem3.Panel1.Controls.Add(this.label15);
            this.SCWFItem3.Panel1.Controls.Add(this.txtWFItemLayerLag);
            this.SCWFItem3.Panel2.Controls.Add(this.TVWFItemsSelItems);
            this.SCWFItem3.Panel2.Controls.Add(this.label9);
            this.SCWFItem3.Size = new System.Drawing.Size(638, 581);
            this.SCWFItem3.SplitterDistance = 117;
            this.SCWFItem3.SplitterWidth = 5;
            this.SCWFItem3.TabIndex = 0;
            // 
            // btnWFItemAddGrp
            // 
            this.btnWFItemAddGrp.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemAddGrp.Location = new System.Drawing.Point(9, 82);
            this.btnWFItemAddGrp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemAddGrp.Name = "btnWFItemAddGrp";
            this.btnWFItemAddGrp.Size = new System.Drawing.Size(93, 29);
            this.btnWFItemAddGrp.TabIndex = 132;
            this.btnWFItemAddGrp.Text = ">>";
            this.btnWFItemAddGrp.UseVisualStyleBackColor = true;
            this.btnWFItemAddGrp.Click += new System.EventHandler(this.btnWFItemAddGrp_Click);
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label4.Location = new System.Drawing.Point(13, 291);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(16, 16);
            this.label4.TabIndex = 109;
            this.label4.Text = "D";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label2.Location = new System.Drawing.Point(12, 239);
            this.label2.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(16, 16);
            this.label2.TabIndex = 108;
            this.label2.Text = "B";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnWFItemAdd
            // 
            this.btnWFItemAdd.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemAdd.Location = new System.Drawing.Point(9, 46);
            this.btnWFItemAdd.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemAdd.Name = "btnWFItemAdd";
            this.btnWFItemAdd.Size = new System.Drawing.Size(93, 29);
            this.btnWFItemAdd.TabIndex = 82;
            this.btnWFItemAdd.Text = ">";
            this.btnWFItemAdd.UseVisualStyleBackColor = true;
            this.btnWFItemAdd.Click += new System.EventHandler(this.btnWFItemAdd_Click);
            // 
            // btnWFItemUp
            // 
            this.btnWFItemUp.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemUp.Location = new System.Drawing.Point(9, 152);
            this.btnWFItemUp.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemUp.Name = "btnWFItemUp";
            this.btnWFItemUp.Size = new System.Drawing.Size(93, 29);
            this.btnWFItemUp.TabIndex = 83;
            this.btnWFItemUp.Text = "/\\";
            this.btnWFItemUp.UseVisualStyleBackColor = true;
            this.btnWFItemUp.Click += new System.EventHandler(this.btnWFItemUp_Click);
            // 
            // label23
            // 
            this.label23.AutoSize = true;
            this.label23.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label23.Location = new System.Drawing.Point(13, 406);
            this.label23.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label23.Name = "label23";
            this.label23.Size = new System.Drawing.Size(56, 16);
            this.label23.TabIndex = 105;
            this.label23.Text = "KX Level";
            this.label23.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnWFItemRemove
            // 
            this.btnWFItemRemove.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemRemove.Location = new System.Drawing.Point(9, 117);
            this.btnWFItemRemove.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemRemove.Name = "btnWFItemRemove";
            this.btnWFItemRemove.Size = new System.Drawing.Size(93, 29);
            this.btnWFItemRemove.TabIndex = 85;
            this.btnWFItemRemove.Text = "<";
            this.btnWFItemRemove.UseVisualStyleBackColor = true;
            this.btnWFItemRemove.Click += new System.EventHandler(this.btnWFItemRemove_Click);
            // 
            // btnWFItemUpDate
            // 
            this.btnWFItemUpDate.Font = new System.Drawing.Font("Arial", 9.75F);
            this.btnWFItemUpDate.Location = new System.Drawing.Point(9, 520);
            this.btnWFItemUpDate.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemUpDate.Name = "btnWFItemUpDate";
            this.btnWFItemUpDate.Size = new System.Drawing.Size(93, 29);
            this.btnWFItemUpDate.TabIndex = 95;
            this.btnWFItemUpDate.Text = "Update";
            this.btnWFItemUpDate.UseVisualStyleBackColor = true;
            this.btnWFItemUpDate.Click += new System.EventHandler(this.btnWFItemUpDate_Click);
            // 
            // txtWFItemKXLevelName
            // 
            this.txtWFItemKXLevelName.Location = new System.Drawing.Point(9, 428);
            this.txtWFItemKXLevelName.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtWFItemKXLevelName.Name = "txtWFItemKXLevelName";
            this.txtWFItemKXLevelName.Size = new System.Drawing.Size(93, 21);
            this.txtWFItemKXLevelName.TabIndex = 104;
            this.txtWFItemKXLevelName.Text = "-";
            // 
            // btnWFItemRemoveAll
            // 
            this.btnWFItemRemoveAll.Font = new System.Drawing.Font("Arial", 13F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemRemoveAll.Location = new System.Drawing.Point(9, 485);
            this.btnWFItemRemoveAll.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemRemoveAll.Name = "btnWFItemRemoveAll";
            this.btnWFItemRemoveAll.Size = new System.Drawing.Size(93, 29);
            this.btnWFItemRemoveAll.TabIndex = 92;
            this.btnWFItemRemoveAll.Text = "<<";
            this.btnWFItemRemoveAll.UseVisualStyleBackColor = true;
            this.btnWFItemRemoveAll.Click += new System.EventHandler(this.btnWFItemRemoveAll_Click);
            // 
            // btnWFItemDown
            // 
            this.btnWFItemDown.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnWFItemDown.Location = new System.Drawing.Point(9, 188);
            this.btnWFItemDown.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnWFItemDown.Name = "btnWFItemDown";
            this.btnWFItemDown.Size = new System.Drawing.Size(93, 29);
            this.btnWFItemDown.TabIndex = 84;
            this.btnWFItemDown.Text = "\\/";
            this.btnWFItemDown.UseVisualStyleBackColor = true;
            this.btnWFItemDown.Click += new System.EventHandler(this.btnWFItemDown_Click);
            // 
            // txtWFItemB
            // 
            this.txtWFItemB.Location = new System.Drawing.Point(9, 261);
            this.txtWFItemB.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtWFItemB.Name = "txtWFItemB";
            this.txtWFItemB.Size = new System.Drawing.Size(93, 21);
            this.txtWFItemB.TabIndex = 90;
            // 
            // txtWFItemD
            // 
            this.txtWFItemD.Location = new System.Drawing.Point(9, 312);
            this.txtWFItemD.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtWFItemD.Name = "txtWFItemD";
            this.txtWFItemD.Size = new System.Drawing.Size(93, 21);
            this.txtWFItemD.TabIndex = 91;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label14.Location = new System.Drawing.Point(13, 347);
            this.label14.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(64, 16);
            this.label14.TabIndex = 100;
            this.label14.Text = "Layer Lag";
            this.label14.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label15.Location = new System.Drawing.Point(18, 258);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(16, 16);
            this.label15.TabIndex = 94;
            this.label15.Text = "D";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // txtWFItemLayerLag
            // 
            this.txtWFItemLayerLag.Location = new System.Drawing.Point(9, 369);
            this.txtWFItemLayerLag.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.txtWFItemLayerLag.Name = "txtWFItemLayerLag";
            this.txtWFItemLayerLag.Size = new System.Drawing.Size(93, 21);
            this.txtWFItemLayerLag.TabIndex = 99;
            this.txtWFItemLayerLag.Text = "0";
            // 
            // TVWFItemsSelItems
            // 
            this.TVWFItemsSelItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFItemsSelItems.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFItemsSelItems.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVWFItemsSelItems.HideSelection = false;
            this.TVWFItemsSelItems.Location = new System.Drawing.Point(0, 32);
            this.TVWFItemsSelItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWFItemsSelItems.Name = "TVWFItemsSelItems";
            this.TVWFItemsSelItems.Size = new System.Drawing.Size(514, 547);
            this.TVWFItemsSelItems.TabIndex = 87;
            this.TVWFItemsSelItems.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFItemsSelItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFItemsSelItems_AfterSelect);
            // 
            // label9
            // 
            this.label9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label9.Dock = System.Windows.Forms.DockStyle.Top;
            this.label9.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label9.Location = new System.Drawing.Point(0, 0);
            this.label9.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label9.Name = "label9";
            this.label9.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.label9.Size = new System.Drawing.Size(514, 32);
            this.label9.TabIndex = 90;
            this.label9.Text = "Selected Items";
            // 
            // tabQtyCH
            // 
            this.tabQtyCH.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabQtyCH.Controls.Add(this.SCIQByCH1);
            this.tabQtyCH.Location = new System.Drawing.Point(4, 24);
            this.tabQtyCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabQtyCH.Name = "tabQtyCH";
            this.tabQtyCH.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabQtyCH.Size = new System.Drawing.Size(1362, 669);
            this.tabQtyCH.TabIndex = 15;
            this.tabQtyCH.Text = "Quantity By  Chainage";
            this.tabQtyCH.UseVisualStyleBackColor = true;
            // 
            // SCIQByCH1
            // 
            this.SCIQByCH1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCIQByCH1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCIQByCH1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCIQByCH1.IsSplitterFixed = true;
            this.SCIQByCH1.Location = new System.Drawing.Point(6, 6);
            this.SCIQByCH1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCIQByCH1.Name = "SCIQByCH1";
            this.SCIQByCH1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.SCIQByCH1.Panel1.Controls.Add(this.btnIQChAddZero);
            this.SCIQByCH1.Panel1.Controls.Add(this.btnIQChSave);
            this.SCIQByCH1.Panel1.Controls.Add(this.btnIQChDelSWF);
            this.SCIQByCH1.Panel1.Controls.Add(this.btnIQChDelSWFSI);
            this.SCIQByCH1.Panel1.Controls.Add(this.btnIQChWriteSWFSI);
            this.SCIQByCH1.Panel1.Controls.Add(this.btnIQChReadSWFSI);
            this.SCIQByCH1.Panel1.Controls.Add(this.btnIQChWriteSWF);
            this.SCIQByCH1.Panel1.Controls.Add(this.btnIQChReadSWF);
            this.SCIQByCH1.Panel1.Controls.Add(this.btnIQCHStripChart);
            this.SCIQByCH1.Panel2.Controls.Add(this.SCIQByCH2);
            this.SCIQByCH1.Size = new System.Drawing.Size(1348, 655);
            this.SCIQByCH1.SplitterDistance = 69;
            this.SCIQByCH1.SplitterWidth = 5;
            this.SCIQByCH1.TabIndex = 181;
            // 
            // btnIQChAddZero
            // 
            this.btnIQChAddZero.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnIQChAddZero.Location = new System.Drawing.Point(889, 19);
            this.btnIQChAddZero.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnIQChAddZero.Name = "btnIQChAddZero";
            this.btnIQChAddZero.Size = new System.Drawing.Size(117, 29);
            this.btnIQChAddZero.TabIndex = 187;
            this.btnIQChAddZero.Text = "Add Zero Qty";
            this.btnIQChAddZero.UseVisualStyleBackColor = true;
            this.btnIQChAddZero.Click += new System.EventHandler(this.btnIQChAddZero_Click);
            // 
            // btnIQChSave
            // 
            this.btnIQChSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnIQChSave.Location = new System.Drawing.Point(765, 19);
            this.btnIQChSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnIQChSave.Name = "btnIQChSave";
            this.btnIQChSave.Size = new System.Drawing.Size(117, 29);
            this.btnIQChSave.TabIndex = 186;
            this.btnIQChSave.Text = "Save";
            this.btnIQChSave.UseVisualStyleBackColor = true;
            this.btnIQChSave.Click += new System.EventHandler(this.btnIQChSave_Click);
            // 
            // btnIQChDelSWF
            // 
            this.btnIQChDelSWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnIQChDelSWF.Location = new System.Drawing.Point(518, 18);
            this.btnIQChDelSWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnIQChDelSWF.Name = "btnIQChDelSWF";
            this.btnIQChDelSWF.Size = new System.Drawing.Size(117, 29);
            this.btnIQChDelSWF.TabIndex = 185;
            this.btnIQChDelSWF.Text = "Del SWF";
            this.btnIQChDelSWF.UseVisualStyleBackColor = true;
            this.btnIQChDelSWF.Click += new System.EventHandler(this.btnIQChDelSWF_Click);
            // 
            // btnIQChDelSWFSI
            // 
            this.btnIQChDelSWFSI.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnIQChDelSWFSI.Location = new System.Drawing.Point(641, 19);
            this.btnIQChDelSWFSI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnIQChDelSWFSI.Name = "btnIQChDelSWFSI";
            this.btnIQChDelSWFSI.Size = new System.Drawing.Size(117, 29);
            this.btnIQChDelSWFSI.TabIndex = 184;
            this.btnIQChDelSWFSI.Text = "Del SWF-SI";
            this.btnIQChDelSWFSI.UseVisualStyleBackColor = true;
            this.btnIQChDelSWFSI.Click += new System.EventHandler(this.btnIQChDelSWFSI_Click);
            // 
            // btnIQChWriteSWFSI
            // 
            this.btnIQChWriteSWFSI.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnIQChWriteSWFSI.Location = new System.Drawing.Point(394, 19);
            this.btnIQChWriteSWFSI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnIQChWriteSWFSI.Name = "btnIQChWriteSWFSI";
            this.btnIQChWriteSWFSI.Size = new System.Drawing.Size(117, 29);
            this.btnIQChWriteSWFSI.TabIndex = 183;
            this.btnIQChWriteSWFSI.Text = "Write SWF-SI";
            this.btnIQChWriteSWFSI.UseVisualStyleBackColor = true;
            this.btnIQChWriteSWFSI.Click += new System.EventHandler(this.btnIQChWriteSWFSI_Click);
            // 
            // btnIQChReadSWFSI
            // 
            this.btnIQChReadSWFSI.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnIQChReadSWFSI.Location = new System.Drawing.Point(270, 19);
            this.btnIQChReadSWFSI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnIQChReadSWFSI.Name = "btnIQChReadSWFSI";
            this.btnIQChReadSWFSI.Size = new System.Drawing.Size(117, 29);
            this.btnIQChReadSWFSI.TabIndex = 182;
            this.btnIQChReadSWFSI.Text = "Read SWF-SI";
            this.btnIQChReadSWFSI.UseVisualStyleBackColor = true;
            this.btnIQChReadSWFSI.Click += new System.EventHandler(this.btnIQChReadSWFSI_Click);
            // 
            // btnIQChWriteSWF
            // 
            this.btnIQChWriteSWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnIQChWriteSWF.Location = new System.Drawing.Point(147, 19);
            this.btnIQChWriteSWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnIQChWriteSWF.Name = "btnIQChWriteSWF";
            this.btnIQChWriteSWF.Size = new System.Drawing.Size(117, 29);
            this.btnIQChWriteSWF.TabIndex = 181;
            this.btnIQChWriteSWF.Text = "Write SWF";
            this.btnIQChWriteSWF.UseVisualStyleBackColor = true;
            this.btnIQChWriteSWF.Click += new System.EventHandler(this.btnIQChWriteSWF_Click);
            // 
            // btnIQChReadSWF
            // 
            this.btnIQChReadSWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnIQChReadSWF.Location = new System.Drawing.Point(23, 19);
            this.btnIQChReadSWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnIQChReadSWF.Name = "btnIQChReadSWF";
            this.btnIQChReadSWF.Size = new System.Drawing.Size(117, 29);
            this.btnIQChReadSWF.TabIndex = 179;
            this.btnIQChReadSWF.Text = "Read SWF";
            this.btnIQChReadSWF.UseVisualStyleBackColor = true;
            this.btnIQChReadSWF.Click += new System.EventHandler(this.btnIQChReadSWF_Click);
            // 
            // btnIQCHStripChart
            // 
            this.btnIQCHStripChart.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnIQCHStripChart.Location = new System.Drawing.Point(1012, 19);
            this.btnIQCHStripChart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnIQCHStripChart.Name = "btnIQCHStripChart";
            this.btnIQCHStripChart.Size = new System.Drawing.Size(117, 29);
            this.btnIQCHStripChart.TabIndex = 178;
            this.btnIQCHStripChart.Text = "StripChart";
            this.btnIQCHStripChart.UseVisualStyleBackColor = true;
            this.btnIQCHStripChart.Click += new System.EventHandler(this.btnIQCHStripChart_Click);
            // 
            // SCIQByCH2
            // 
            this.SCIQByCH2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCIQByCH2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCIQByCH2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCIQByCH2.IsSplitterFixed = true;
            this.SCIQByCH2.Location = new System.Drawing.Point(0, 0);
            this.SCIQByCH2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCIQByCH2.Name = "SCIQByCH2";
            this.SCIQByCH2.Panel1.Controls.Add(this.TVWFbyCH);
            this.SCIQByCH2.Panel2.Controls.Add(this.SPSCIQCH);
            this.SCIQByCH2.Size = new System.Drawing.Size(1348, 581);
            this.SCIQByCH2.SplitterDistance = 350;
            this.SCIQByCH2.SplitterWidth = 5;
            this.SCIQByCH2.TabIndex = 0;
            // 
            // TVWFbyCH
            // 
            this.TVWFbyCH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVWFbyCH.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVWFbyCH.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVWFbyCH.FullRowSelect = true;
            this.TVWFbyCH.HideSelection = false;
            this.TVWFbyCH.Location = new System.Drawing.Point(0, 0);
            this.TVWFbyCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVWFbyCH.Name = "TVWFbyCH";
            this.TVWFbyCH.Size = new System.Drawing.Size(348, 579);
            this.TVWFbyCH.TabIndex = 49;
            this.TVWFbyCH.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVWFbyCH.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVWFbyCH_AfterSelect);
            this.TVWFbyCH.DoubleClick += new System.EventHandler(this.TVWFbyCH_DoubleClick);
            // 
            // SPSCIQCH
            // 
            this.SPSCIQCH.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCIQCH.Location = new System.Drawing.Point(0, 0);
            this.SPSCIQCH.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SPSCIQCH.Name = "SPSCIQCH";
            this.SPSCIQCH.Size = new System.Drawing.Size(991, 579);
            this.SPSCIQCH.TabIndex = 179;
            this.SPSCIQCH.Text = "spreadsheetControl1";
            this.SPSCIQCH.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCIQCH_PopupMenuShowing);
            // 
            // tabQtyLBD
            // 
            this.tabQtyLBD.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabQtyLBD.Controls.Add(this.SCQtyByLBD1);
            this.tabQtyLBD.Location = new System.Drawing.Point(4, 24);
            this.tabQtyLBD.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabQtyLBD.Name = "tabQtyLBD";
            this.tabQtyLBD.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabQtyLBD.Size = new System.Drawing.Size(1362, 669);
            this.tabQtyLBD.TabIndex = 16;
            this.tabQtyLBD.Text = "Quantity By LBD";
            this.tabQtyLBD.UseVisualStyleBackColor = true;
            // 
            // SCQtyByLBD1
            // 
            this.SCQtyByLBD1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCQtyByLBD1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCQtyByLBD1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCQtyByLBD1.IsSplitterFixed = true;
            this.SCQtyByLBD1.Location = new System.Drawing.Point(6, 6);
            this.SCQtyByLBD1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCQtyByLBD1.Name = "SCQtyByLBD1";
            this.SCQtyByLBD1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.SCQtyByLBD1.Panel1.Controls.Add(this.btnIQLBDDelSI);
            this.SCQtyByLBD1.Panel1.Controls.Add(this.btnIQLBDDelSWF);
            this.SCQtyByLBD1.Panel1.Controls.Add(this.btnIQLBDWrite);
            this.SCQtyByLBD1.Panel1.Controls.Add(this.btnIQLBDRead);
            this.SCQtyByLBD1.Panel1.Controls.Add(this.btnIQLBDSave);
            this.SCQtyByLBD1.Panel1.Controls.Add(this.cmdExit);
            this.SCQtyByLBD1.Panel2.Controls.Add(this.SCQtyByLBD2);
            this.SCQtyByLBD1.Size = new System.Drawing.Size(1348, 655);
            this.SCQtyByLBD1.SplitterDistance = 69;
            this.SCQtyByLBD1.SplitterWidth = 5;
            this.SCQtyByLBD1.TabIndex = 177;
            // 
            // btnIQLBDDelSI
            // 
            this.btnIQLBDDelSI.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnIQLBDDelSI.Location = new System.Drawing.Point(623, 27);
            this.btnIQLBDDelSI.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnIQLBDDelSI.Name = "btnIQLBDDelSI";
            this.btnIQLBDDelSI.Size = new System.Drawing.Size(117, 29);
            this.btnIQLBDDelSI.TabIndex = 179;
            this.btnIQLBDDelSI.Text = "Del SI";
            this.btnIQLBDDelSI.UseVisualStyleBackColor = true;
            this.btnIQLBDDelSI.Click += new System.EventHandler(this.btnIQLBDDelSI_Click);
            // 
            // btnIQLBDDelSWF
            // 
            this.btnIQLBDDelSWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnIQLBDDelSWF.Location = new System.Drawing.Point(747, 27);
            this.btnIQLBDDelSWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnIQLBDDelSWF.Name = "btnIQLBDDelSWF";
            this.btnIQLBDDelSWF.Size = new System.Drawing.Size(117, 29);
            this.btnIQLBDDelSWF.TabIndex = 178;
            this.btnIQLBDDelSWF.Text = "Del SWF";
            this.btnIQLBDDelSWF.UseVisualStyleBackColor = true;
            this.btnIQLBDDelSWF.Click += new System.EventHandler(this.btnIQLBDDelSWF_Click);
            // 
            // btnIQLBDWrite
            // 
            this.btnIQLBDWrite.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnIQLBDWrite.Location = new System.Drawing.Point(376, 28);
            this.btnIQLBDWrite.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnIQLBDWrite.Name = "btnIQLBDWrite";
            this.btnIQLBDWrite.Size = new System.Drawing.Size(117, 29);
            this.btnIQLBDWrite.TabIndex = 177;
            this.btnIQLBDWrite.Text = "Write";
            this.btnIQLBDWrite.UseVisualStyleBackColor = true;
            this.btnIQLBDWrite.Click += new System.EventHandler(this.btnIQLBDWrite_Click);
            // 
            // btnIQLBDRead
            // 
            this.btnIQLBDRead.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnIQLBDRead.Location = new System.Drawing.Point(499, 28);
            this.btnIQLBDRead.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnIQLBDRead.Name = "btnIQLBDRead";
            this.btnIQLBDRead.Size = new System.Drawing.Size(117, 29);
            this.btnIQLBDRead.TabIndex = 176;
            this.btnIQLBDRead.Text = "Read";
            this.btnIQLBDRead.UseVisualStyleBackColor = true;
            this.btnIQLBDRead.Click += new System.EventHandler(this.btnIQLBDRead_Click);
            // 
            // btnIQLBDSave
            // 
            this.btnIQLBDSave.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnIQLBDSave.Location = new System.Drawing.Point(252, 28);
            this.btnIQLBDSave.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnIQLBDSave.Name = "btnIQLBDSave";
            this.btnIQLBDSave.Size = new System.Drawing.Size(117, 29);
            this.btnIQLBDSave.TabIndex = 27;
            this.btnIQLBDSave.Text = "Save";
            this.btnIQLBDSave.UseVisualStyleBackColor = true;
            this.btnIQLBDSave.Click += new System.EventHandler(this.btnIQLBDSave_Click);
            // 
            // cmdExit
            // 
            this.cmdExit.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdExit.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.cmdExit.Location = new System.Drawing.Point(870, 27);
            this.cmdExit.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.cmdExit.Name = "cmdExit";
            this.cmdExit.Size = new System.Drawing.Size(117, 29);
            this.cmdExit.TabIndex = 28;
            this.cmdExit.Text = "E&xit";
            this.cmdExit.UseVisualStyleBackColor = true;
            this.cmdExit.Click += new System.EventHandler(this.cmdExit_Click);
            // 
            // SCQtyByLBD2
            // 
            this.SCQtyByLBD2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCQtyByLBD2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCQtyByLBD2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCQtyByLBD2.IsSplitterFixed = true;
            this.SCQtyByLBD2.Location = new System.Drawing.Point(0, 0);
            this.SCQtyByLBD2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCQtyByLBD2.Name = "SCQtyByLBD2";
            this.SCQtyByLBD2.Panel1.Controls.Add(this.TVLBDWF);
            this.SCQtyByLBD2.Panel2.Controls.Add(this.SpShLBD);
            this.SCQtyByLBD2.Size = new System.Drawing.Size(1348, 581);
            this.SCQtyByLBD2.SplitterDistance = 350;
            this.SCQtyByLBD2.SplitterWidth = 5;
            this.SCQtyByLBD2.TabIndex = 0;
            // 
            // TVLBDWF
            // 
            this.TVLBDWF.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVLBDWF.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVLBDWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVLBDWF.FullRowSelect = true;
            this.TVLBDWF.HideSelection = false;
            this.TVLBDWF.Location = new System.Drawing.Point(0, 0);
            this.TVLBDWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVLBDWF.Name = "TVLBDWF";
            this.TVLBDWF.Size = new System.Drawing.Size(348, 579);
            this.TVLBDWF.TabIndex = 48;
            this.TVLBDWF.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVLBDWF.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVLBDWF_AfterSelect);
            this.TVLBDWF.DoubleClick += new System.EventHandler(this.TVLBDWF_DoubleClick);
            // 
            // SpShLBD
            // 
            this.SpShLBD.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShLBD.Location = new System.Drawing.Point(0, 0);
            this.SpShLBD.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShLBD.Name = "SpShLBD";
            this.SpShLBD.Size = new System.Drawing.Size(991, 579);
            this.SpShLBD.TabIndex = 180;
            this.SpShLBD.Text = "spreadsheetControl1";
            this.SpShLBD.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShLBD_PopupMenuShowing);
            // 
            // tabRangeWFSS
            // 
            this.tabRangeWFSS.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabRangeWFSS.Controls.Add(this.SCRangeWFSS1);
            this.tabRangeWFSS.Location = new System.Drawing.Point(4, 24);
            this.tabRangeWFSS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRangeWFSS.Name = "tabRangeWFSS";
            this.tabRangeWFSS.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabRangeWFSS.Size = new System.Drawing.Size(1362, 669);
            this.tabRangeWFSS.TabIndex = 12;
            this.tabRangeWFSS.Text = "Range WF SS";
            this.tabRangeWFSS.UseVisualStyleBackColor = true;
            // 
            // SCRangeWFSS1
            // 
            this.SCRangeWFSS1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCRangeWFSS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCRangeWFSS1.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCRangeWFSS1.IsSplitterFixed = true;
            this.SCRangeWFSS1.Location = new System.Drawing.Point(6, 6);
            this.SCRangeWFSS1.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCRangeWFSS1.Name = "SCRangeWFSS1";
            this.SCRangeWFSS1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.SCRangeWFSS1.Panel1.Controls.Add(this.ChkRangeWFSSShowQty);
            this.SCRangeWFSS1.Panel2.Controls.Add(this.SCRangeWFSS2);
            this.SCRangeWFSS1.Size = new System.Drawing.Size(1348, 655);
            this.SCRangeWFSS1.SplitterDistance = 69;
            this.SCRangeWFSS1.SplitterWidth = 5;
            this.SCRangeWFSS1.TabIndex = 216;
            // 
            // ChkRangeWFSSShowQty
            // 
            this.ChkRangeWFSSShowQty.AutoSize = true;
            this.ChkRangeWFSSShowQty.Location = new System.Drawing.Point(345, 24);
            this.ChkRangeWFSSShowQty.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.ChkRangeWFSSShowQty.Name = "ChkRangeWFSSShowQty";
            this.ChkRangeWFSSShowQty.Size = new System.Drawing.Size(131, 19);
            this.ChkRangeWFSSShowQty.TabIndex = 214;
            this.ChkRangeWFSSShowQty.Text = "Show Item Quantity";
            this.ChkRangeWFSSShowQty.UseVisualStyleBackColor = true;
            this.ChkRangeWFSSShowQty.CheckedChanged += new System.EventHandler(this.ChkRangeWFSSShowQty_CheckedChanged);
            // 
            // SCRangeWFSS2
            // 
            this.SCRangeWFSS2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.SCRangeWFSS2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SCRangeWFSS2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.SCRangeWFSS2.IsSplitterFixed = true;
            this.SCRangeWFSS2.Location = new System.Drawing.Point(0, 0);
            this.SCRangeWFSS2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SCRangeWFSS2.Name = "SCRangeWFSS2";
            this.SCRangeWFSS2.Panel1.Controls.Add(this.TVRangeWFSS);
            this.SCRangeWFSS2.Panel1.Controls.Add(this.label7);
            this.SCRangeWFSS2.Panel2.Controls.Add(this.SPSCRangeWFSS);
            this.SCRangeWFSS2.Size = new System.Drawing.Size(1348, 581);
            this.SCRangeWFSS2.SplitterDistance = 350;
            this.SCRangeWFSS2.SplitterWidth = 5;
            this.SCRangeWFSS2.TabIndex = 215;
            // 
            // TVRangeWFSS
            // 
            this.TVRangeWFSS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVRangeWFSS.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRangeWFSS.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.TVRangeWFSS.FullRowSelect = true;
            this.TVRangeWFSS.HideSelection = false;
            this.TVRangeWFSS.Location = new System.Drawing.Point(0, 32);
            this.TVRangeWFSS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVRangeWFSS.Name = "TVRangeWFSS";
            this.TVRangeWFSS.Size = new System.Drawing.Size(348, 547);
            this.TVRangeWFSS.TabIndex = 103;
            this.TVRangeWFSS.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRangeWFSS.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRangeWFSS_AfterSelect);
            // 
            // label7
            // 
            this.label7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label7.Dock = System.Windows.Forms.DockStyle.Top;
            this.label7.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label7.Location = new System.Drawing.Point(0, 0);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.label7.Size = new System.Drawing.Size(348, 32);
            this.label7.TabIndex = 104;
            this.label7.Text = "Workfronts";
            // 
            // SPSCRangeWFSS
            // 
            this.SPSCRangeWFSS.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCRangeWFSS.Location = new System.Drawing.Point(0, 0);
            this.SPSCRangeWFSS.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SPSCRangeWFSS.Name = "SPSCRangeWFSS";
            this.SPSCRangeWFSS.Size = new System.Drawing.Size(991, 579);
            this.SPSCRangeWFSS.TabIndex = 56;
            this.SPSCRangeWFSS.Text = "spreadsheetControl1";
            this.SPSCRangeWFSS.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCRangeWFSS_PopupMenuShowing);
            // 
            // tabRangeItems
            // 
            this.tabRangeItems.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabRangeItems.Controls.Add(this.splitContainer2);
            this.tabRangeItems.Location = new System.Drawing.Point(4, 24);
            this.tabRangeItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabRangeItems.Name = "tabRangeItems";
            this.tabRangeItems.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabRangeItems.Size = new System.Drawing.Size(1362, 669);
            this.tabRangeItems.TabIndex = 13;
            this.tabRangeItems.Text = "Range Items";
            this.tabRangeItems.UseVisualStyleBackColor = true;
            // 
            // splitContainer2
            // 
            this.splitContainer2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer2.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer2.IsSplitterFixed = true;
            this.splitContainer2.Location = new System.Drawing.Point(6, 6);
            this.splitContainer2.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Panel1.Controls.Add(this.TVRangeItems);
            this.splitContainer2.Panel1.Controls.Add(this.label8);
            this.splitContainer2.Panel2.Controls.Add(this.SPSCItemRange);
            this.splitContainer2.Size = new System.Drawing.Size(1348, 655);
            this.splitContainer2.SplitterDistance = 350;
            this.splitContainer2.SplitterWidth = 5;
            this.splitContainer2.TabIndex = 212;
            // 
            // TVRangeItems
            // 
            this.TVRangeItems.Dock = System.Windows.Forms.DockStyle.Fill;
            this.TVRangeItems.DrawMode = System.Windows.Forms.TreeViewDrawMode.OwnerDrawText;
            this.TVRangeItems.HideSelection = false;
            this.TVRangeItems.Location = new System.Drawing.Point(0, 32);
            this.TVRangeItems.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.TVRangeItems.Name = "TVRangeItems";
            this.TVRangeItems.Size = new System.Drawing.Size(348, 621);
            this.TVRangeItems.TabIndex = 90;
            this.TVRangeItems.DrawNode += new System.Windows.Forms.DrawTreeNodeEventHandler(this.TV_DrawNode);
            this.TVRangeItems.AfterSelect += new System.Windows.Forms.TreeViewEventHandler(this.TVRangeItems_AfterSelect);
            // 
            // label8
            // 
            this.label8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.label8.Dock = System.Windows.Forms.DockStyle.Top;
            this.label8.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label8.Location = new System.Drawing.Point(0, 0);
            this.label8.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label8.Name = "label8";
            this.label8.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.label8.Size = new System.Drawing.Size(348, 32);
            this.label8.TabIndex = 102;
            this.label8.Text = "Items";
            // 
            // SPSCItemRange
            // 
            this.SPSCItemRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SPSCItemRange.Location = new System.Drawing.Point(0, 0);
            this.SPSCItemRange.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SPSCItemRange.Name = "SPSCItemRange";
            this.SPSCItemRange.Size = new System.Drawing.Size(991, 653);
            this.SPSCItemRange.TabIndex = 56;
            this.SPSCItemRange.Text = "spreadsheetControl1";
            this.SPSCItemRange.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SPSCItemRange_PopupMenuShowing);
            // 
            // tabStripChart
            // 
            this.tabStripChart.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tabStripChart.Controls.Add(this.splitContainer4);
            this.tabStripChart.Location = new System.Drawing.Point(4, 24);
            this.tabStripChart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.tabStripChart.Name = "tabStripChart";
            this.tabStripChart.Padding = new System.Windows.Forms.Padding(6, 6, 6, 6);
            this.tabStripChart.Size = new System.Drawing.Size(1362, 669);
            this.tabStripChart.TabIndex = 14;
            this.tabStripChart.Text = "StripChart";
            this.tabStripChart.UseVisualStyleBackColor = true;
            // 
            // splitContainer4
            // 
            this.splitContainer4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.splitContainer4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer4.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.splitContainer4.IsSplitterFixed = true;
            this.splitContainer4.Location = new System.Drawing.Point(6, 6);
            this.splitContainer4.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.splitContainer4.Name = "splitContainer4";
            this.splitContainer4.Orientation = System.Windows.Forms.Orientation.Horizontal;
            this.splitContainer4.Panel1.Controls.Add(this.label10);
            this.splitContainer4.Panel1.Controls.Add(this.btnSCItem);
            this.splitContainer4.Panel1.Controls.Add(this.lblItem);
            this.splitContainer4.Panel1.Controls.Add(this.btnSCWF);
            this.splitContainer4.Panel2.Controls.Add(this.SpShStripChart);
            this.splitContainer4.Size = new System.Drawing.Size(1348, 655);
            this.splitContainer4.SplitterDistance = 69;
            this.splitContainer4.SplitterWidth = 5;
            this.splitContainer4.TabIndex = 217;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.label10.Location = new System.Drawing.Point(768, 2);
            this.label10.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(32, 16);
            this.label10.TabIndex = 229;
            this.label10.Text = "Item";
            this.label10.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnSCItem
            // 
            this.btnSCItem.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSCItem.Location = new System.Drawing.Point(642, 22);
            this.btnSCItem.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSCItem.Name = "btnSCItem";
            this.btnSCItem.Size = new System.Drawing.Size(117, 29);
            this.btnSCItem.TabIndex = 227;
            this.btnSCItem.Text = "Item";
            this.btnSCItem.UseVisualStyleBackColor = true;
            this.btnSCItem.Click += new System.EventHandler(this.btnSCItem_Click);
            // 
            // lblItem
            // 
            this.lblItem.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lblItem.Font = new System.Drawing.Font("Microsoft Sans Serif", 7.8F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.lblItem.Location = new System.Drawing.Point(765, 23);
            this.lblItem.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lblItem.Name = "lblItem";
            this.lblItem.Size = new System.Drawing.Size(229, 27);
            this.lblItem.TabIndex = 226;
            this.lblItem.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.lblItem.Click += new System.EventHandler(this.lblItem_Click);
            // 
            // btnSCWF
            // 
            this.btnSCWF.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, 0);
            this.btnSCWF.Location = new System.Drawing.Point(27, 22);
            this.btnSCWF.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.btnSCWF.Name = "btnSCWF";
            this.btnSCWF.Size = new System.Drawing.Size(117, 29);
            this.btnSCWF.TabIndex = 225;
            this.btnSCWF.Text = "Workfronts";
            this.btnSCWF.UseVisualStyleBackColor = true;
            this.btnSCWF.Click += new System.EventHandler(this.btnSCWF_Click);
            // 
            // SpShStripChart
            // 
            this.SpShStripChart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.SpShStripChart.Location = new System.Drawing.Point(0, 0);
            this.SpShStripChart.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.SpShStripChart.Name = "SpShStripChart";
            this.SpShStripChart.Size = new System.Drawing.Size(1346, 579);
            this.SpShStripChart.TabIndex = 208;
            this.SpShStripChart.Text = "spreadsheetControl1";
            this.SpShStripChart.PopupMenuShowing += new DevExpress.XtraSpreadsheet.PopupMenuShowingEventHandler(this.SpShStripChart_PopupMenuShowing);
            // 
            // mOpenFile
            // 
            this.mOpenFile.FileName = "openFileDialog1";
            // 
            // menuStrip1
            // 
            this.menuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuByChainage,
            this.mnuByLBD});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Padding = new System.Windows.Forms.Padding(7, 2, 0, 2);
            this.menuStrip1.Size = new System.Drawing.Size(1370, 24);
            this.menuStrip1.TabIndex = 197;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnuByChainage
            // 
            this.mnuByChainage.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuTReadFileAllItemColSeq,
            this.toolStripSeparator1,
            this.mnuByCHWriteBlank,
            this.toolStripSeparator2,
            this.mnuDeleteAll,
            this.toolStripMenuItem1,
            this.mnuByCHRemoveduplicate,
            this.toolStripSeparator4,
            this.mnuIQCHCompactCHQty,
            this.mnuIQMergeAll,
            this.toolStripSeparator3,
            this.mnuIQCHMerge});
            this.mnuByChainage.Name = "mnuByChainage";
            this.mnuByChainage.Size = new System.Drawing.Size(85, 20);
            this.mnuByChainage.Text = "By Chainage";
            // 
            // mnuTReadFileAllItemColSeq
            // 
            this.mnuTReadFileAllItemColSeq.Name = "mnuTReadFileAllItemColSeq";
            this.mnuTReadFileAllItemColSeq.Size = new System.Drawing.Size(266, 22);
            this.mnuTReadFileAllItemColSeq.Text = "Read File ( Single WF  ) ( By Col Seq )";
            this.mnuTReadFileAllItemColSeq.Click += new System.EventHandler(this.mnuTReadFileAllItemColSeq_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(263, 6);
            // 
            // mnuByCHWriteBlank
            // 
            this.mnuByCHWriteBlank.Name = "mnuByCHWriteBlank";
            this.mnuByCHWriteBlank.Size = new System.Drawing.Size(266, 22);
            this.mnuByCHWriteBlank.Text = "Write Blank (Single Item Single WF)";
            this.mnuByCHWriteBlank.Click += new System.EventHandler(this.mnuByCHWriteBlank_Click_1);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(263, 6);
            // 
            // mnuDeleteAll
            // 
            this.mnuDeleteAll.Name = "mnuDeleteAll";
            this.mnuDeleteAll.Size = new System.Drawing.Size(266, 22);
            this.mnuDeleteAll.Text = "Delete All";
            this.mnuDeleteAll.Click += new System.EventHandler(this.mnuDeleteAll_Click_1);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(263, 6);
            // 
            // mnuByCHRemoveduplicate
            // 
            this.mnuByCHRemoveduplicate.Name = "mnuByCHRemoveduplicate";
            this.mnuByCHRemoveduplicate.Size = new System.Drawing.Size(266, 22);
            this.mnuByCHRemoveduplicate.Text = "Remove UnUsed Quantity";
            this.mnuByCHRemoveduplicate.Click += new System.EventHandler(this.mnuByCHRemoveduplicate_Click_1);
            // 
            // toolStripSeparator4
            // 
            this.toolStripSeparator4.Name = "toolStripSeparator4";
            this.toolStripSeparator4.Size = new System.Drawing.Size(263, 6);
            // 
            // mnuIQCHCompactCHQty
            // 
            this.mnuIQCHCompactCHQty.Name = "mnuIQCHCompactCHQty";
            this.mnuIQCHCompactCHQty.Size = new System.Drawing.Size(266, 22);
            this.mnuIQCHCompactCHQty.Text = "Merge Similar Qty";
            this.mnuIQCHCompactCHQty.Click += new System.EventHandler(this.mnuIQCHCompactCHQty_Click_1);
            // 
            // mnuIQMergeAll
            // 
            this.mnuIQMergeAll.Name = "mnuIQMergeAll";
            this.mnuIQMergeAll.Size = new System.Drawing.Size(266, 22);
            this.mnuIQMergeAll.Text = "Merge Similar Qty (All Items)";
            this.mnuIQMergeAll.Click += new System.EventHandler(this.mnuIQMergeAll_Click_1);
            // 
            // toolStripSeparator3
            // 
            this.toolStripSeparator3.Name = "toolStripSeparator3";
            this.toolStripSeparator3.Size = new System.Drawing.Size(263, 6);
            // 
            // mnuIQCHMerge
            // 
            this.mnuIQCHMerge.Name = "mnuIQCHMerge";
            this.mnuIQCHMerge.Size = new System.Drawing.Size(266, 22);
            this.mnuIQCHMerge.Text = "Merge Selected ";
            this.mnuIQCHMerge.Click += new System.EventHandler(this.mnuIQCHMerge_Click_1);
            // 
            // mnuByLBD
            // 
            this.mnuByLBD.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnuLBDShowStretces,
            this.toolStripMenuItem2,
            this.mnuLBDDeleteAll});
            this.mnuByLBD.Name = "mnuByLBD";
            this.mnuByLBD.Size = new System.Drawing.Size(40, 20);
            this.mnuByLBD.Text = "LBD";
            // 
            // mnuLBDShowStretces
            // 
            this.mnuLBDShowStretces.Name = "mnuLBDShowStretces";
            this.mnuLBDShowStretces.Size = new System.Drawing.Size(154, 22);
            this.mnuLBDShowStretces.Text = "Show Stretches";
            this.mnuLBDShowStretces.Click += new System.EventHandler(this.mnuLBDShowStretces_Click_1);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(151, 6);
            // 
            // mnuLBDDeleteAll
            // 
            this.mnuLBDDeleteAll.Name = "mnuLBDDeleteAll";
            this.mnuLBDDeleteAll.Size = new System.Drawing.Size(154, 22);
            this.mnuLBDDeleteAll.Text = "Delete All";
            this.mnuLBDDeleteAll.Click += new System.EventHandler(this.mnuLBDDeleteAll_Click_1);
            // 
            // frmWF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(1370, 721);
            this.Controls.Add(this.TC);
            this.Controls.Add(this.menuStrip1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.Margin = new System.Windows.Forms.Padding(4, 3, 4, 3);
            this.Name = "frmWF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Work Front - Chainages - Items";
            this.Load += new System.EventHandler(this.frmPTMPrj_WF_Items_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmTCS_KeyDown);
            this.TC.ResumeLayout(false);
            this.tabWFChainages.ResumeLayout(false);
            this.SCRangeWF1.Panel1.ResumeLayout(false);
            this.SCRangeWF1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCRangeWF1)).EndInit();
            this.SCRangeWF1.ResumeLayout(false);
            this.SCRangeWF2.Panel1.ResumeLayout(false);
            this.SCRangeWF2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCRangeWF2)).EndInit();
            this.SCRangeWF2.ResumeLayout(false);
            this.tabWFItems.ResumeLayout(false);
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer1)).EndInit();
            this.splitContainer1.ResumeLayout(false);
            this.SCWFItem1.Panel1.ResumeLayout(false);
            this.SCWFItem1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem1)).EndInit();
            this.SCWFItem1.ResumeLayout(false);
            this.SCWFItem2.Panel1.ResumeLayout(false);
            this.SCWFItem2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem2)).EndInit();
            this.SCWFItem2.ResumeLayout(false);
            this.SCWFItem3.Panel1.ResumeLayout(false);
            this.SCWFItem3.Panel1.PerformLayout();
            this.SCWFItem3.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCWFItem3)).EndInit();
            this.SCWFItem3.ResumeLayout(false);
            this.tabQtyCH.ResumeLayout(false);
            this.SCIQByCH1.Panel1.ResumeLayout(false);
            this.SCIQByCH1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCIQByCH1)).EndInit();
            this.SCIQByCH1.ResumeLayout(false);
            this.SCIQByCH2.Panel1.ResumeLayout(false);
            this.SCIQByCH2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCIQByCH2)).EndInit();
            this.SCIQByCH2.ResumeLayout(false);
            this.tabQtyLBD.ResumeLayout(false);
            this.SCQtyByLBD1.Panel1.ResumeLayout(false);
            this.SCQtyByLBD1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCQtyByLBD1)).EndInit();
            this.SCQtyByLBD1.ResumeLayout(false);
            this.SCQtyByLBD2.Panel1.ResumeLayout(false);
            this.SCQtyByLBD2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCQtyByLBD2)).EndInit();
            this.SCQtyByLBD2.ResumeLayout(false);
            this.tabRangeWFSS.ResumeLayout(false);
            this.SCRangeWFSS1.Panel1.ResumeLayout(false);
            this.SCRangeWFSS1.Panel1.PerformLayout();
            this.SCRangeWFSS1.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCRangeWFSS1)).EndInit();
            this.SCRangeWFSS1.ResumeLayout(false);
            this.SCRangeWFSS2.Panel1.ResumeLayout(false);
            this.SCRangeWFSS2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.SCRangeWFSS2)).EndInit();
            this.SCRangeWFSS2.ResumeLayout(false);
            this.tabRangeItems.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer2)).EndInit();
            this.splitContainer2.ResumeLayout(false);
            this.tabStripChart.ResumeLayout(false);
            this.splitContainer4.Panel1.ResumeLayout(false);
            this.splitContainer4.Panel1.PerformLayout();
            this.splitContainer4.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.splitContainer4)).EndInit();
            this.splitContainer4.ResumeLayout(false);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
